/*
 * Edits a frequency and band pair held in a FunConfigData object through a text box and a combo
 * box that are data-bound to it. Key and text-change filters keep the typed text to a three-digit
 * integer part, then a dot and digits. When the box loses focus, which Enter forces by moving
 * focus to a group box, the value is range-checked against the selected band. A value in range is
 * then padded to nine characters and snapped down to a multiple of 625 or 500 hundred-thousandths
 * of a MHz.
 */
namespace VALLALIA.View
{
   using System;
   using System.Data;
   using System.Globalization;
   using System.Windows.Forms;
   using VALLALIA.Model;

   public partial class FormFunConfig : Form
   {
      private FunConfigData bufData;
      /// <summary>
      /// Chosen once from the UI culture; a Chinese culture gets Chinese messages and every other
      /// culture gets English.
      /// </summary>
      private string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh" ? "中文" : "English";

      public FormFunConfig(FunConfigData data)
      {
         InitializeComponent();
         bufData = data;
         // OnPropertyChanged pushes each Text or SelectedIndex change into bufData at once, not
         // only on validation.
         tB_B_CurFreq.DataBindings.Add("Text", bufData, "TB_B_CurFreq", false, DataSourceUpdateMode.OnPropertyChanged);
         cbB_B_Band.DataBindings.Add("SelectedIndex", bufData, "CbB_B_Band", false, DataSourceUpdateMode.OnPropertyChanged);
      }

      //当频率度值改变时判断它的值是否超过范围
      private void tB_B_CurFreq_TextChanged(object sender, System.EventArgs e)
      {
         string buf = this.tB_B_CurFreq.Text;
         int count = buf.Length;
         if (count > 0)
         {
            if(count != 4)
            {
               // Positions other than the fourth must be digits; an offending last character is
               // dropped and the shorter text is written back to bufData. Setting Text raises this
               // handler again on the shortened string.
               if( (buf[count-1]<0x30) || (buf[count-1]>0x39) )
               {
                  tB_B_CurFreq.Text = buf.Remove(count - 1, 1);
                  bufData.TB_B_CurFreq = tB_B_CurFreq.Text;
               }
            }
            else
            {
               // The fourth character must be the dot, so the integer part is exactly three
               // digits.
               if(buf[count-1] != '.')
               {
                  tB_B_CurFreq.Text = buf.Remove(count - 1, 1);
                  bufData.TB_B_CurFreq = tB_B_CurFreq.Text;
               }
            }
            tB_B_CurFreq.Select(tB_B_CurFreq.Text.Length, 1);
         }

      }

      //转换为频率合成器的值
      private void tB_B_CurFreq_Leave(object sender, System.EventArgs e)
      {
         if(tB_B_CurFreq.Text != "")
         {
            double buf = double.Parse(tB_B_CurFreq.Text);
            bool doFun = false;
            if(cbB_B_Band.SelectedIndex == 1)
            {
               // Band index 1 allows 400 to 519.9975 MHz; an out-of-range value is reset to the
               // lower bound and is not snapped.
               if(buf<400 || buf > 519.9975)
               {
                  if (language == "中文")
                  {
                     MessageBox.Show("超出频率范围!\n频率范围: 400 -- 520MHz");
                  }
                  else
                  {
                     MessageBox.Show("The Value is out of the range!\n Frequency Range: 400 -- 520MHz");
                  }
                  tB_B_CurFreq.Text ="400.00000";
               }
               else
               {
                  doFun = true;
               }
            }
            else
            {
               // Any other band allows 136 to 259.9975 MHz, except the gap from 174 up to but not
               // including 200.
               if((buf<136 || buf>259.9975)
                  || (buf>=174 && buf<200))
               {
                  if (language == "中文")
                  {
                     MessageBox.Show("超出频率范围!\n频率范围: 136--174/200--260MHz");
                  }
                  else
                  {
                     MessageBox.Show("The Value is out of the range!\nFrequency Range: 136--174/200-260MHz");
                  }
                  tB_B_CurFreq.Text = "136.00000";
               }
               else
               {
                  doFun = true;
               }
            }
            if(doFun == true)
            {
               int count = tB_B_CurFreq.Text.Length;
               string freqText = tB_B_CurFreq.Text;
               // Pads to nine characters: "145.01" becomes "145.01000"; a bare "145" gets a dot
               // first, giving "145.00000".
               if(count<=9 && count >= 4)
               {
                  for(int i = 0 ; i < 9 -count; i++)
                  {
                     freqText = freqText + "0";
                  }
               }
               else
               {
                  freqText = freqText + ".";
                  for(int i=0; i<9-(count+1);i++)
                  {
                     freqText = freqText + "0";
                  }
               }
               // Scales to an integer count of 0.00001 MHz, so 145.01230 gives 14501230.
               double doubleValue = Math.Round(double.Parse(freqText)*100000);
               if( (doubleValue%625 !=0) && ( doubleValue%500 !=0))
               {
                  short d625 = (short)(doubleValue%625);
                  short d500 = (short)(doubleValue%500);
                  short wantVal = 0;
                  // The step with the smaller remainder wins and the value is truncated down to a
                  // multiple of it. For 14501230 the remainders are 605 for 625 and 230 for 500,
                  // so 500 is used and the value becomes 14501000, which is 145.01.
                  if(d625 <d500)
                     wantVal = 625;
                  else
                     wantVal = 500;
                  int bufVal = (int)(doubleValue / wantVal);
                  doubleValue = bufVal * wantVal;
                  doubleValue = doubleValue / 100000;
                  freqText = doubleValue.ToString();
                  // ToString drops trailing zeros, so they are added back here; a dot goes in at
                  // index 3 only when the result is a bare integer such as "145".
                  for(int i = freqText.Length;i<9;i++)
                  {
                     if(i == 3)
                     {
                        freqText = freqText.Insert(i,".");
                     }
                     else
                     {
                        freqText = freqText.Insert(i,"0");
                     }
                  }
                  tB_B_CurFreq.Text = freqText;
               }
               else
               {
                  tB_B_CurFreq.Text = freqText;
               }
            }
         }
         else
         {
            // An empty box is reset to the lower bound of the band stored in bufData.
            if(bufData.CbB_B_Band == 0)
               tB_B_CurFreq.Text = "136.00000";
            else
               tB_B_CurFreq.Text = "400.00000";
         }
      }

      //键盘输入的响应函数
      private void FormFunConfig_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
      {
         // Only digits, '.', 'D', 'I', 'N' and backspace get through; setting Handled discards any
         // other character.
         if( ((e.KeyChar < 0x30 || e.KeyChar > 0x39) && (e.KeyChar != '.'&& e.KeyChar != 'D' && e.KeyChar !='I'))
            &&  e.KeyChar != 'N' && e.KeyChar != '\b')  //不能输入除数字和"."以外的字符,如英文输入
         {
            e.Handled = true;
         }
      }

      //如果按了回车则表示输入结束,让组框获得焦点。
      protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg,
                               System.Windows.Forms.Keys keyData)
      {
         // Moving focus off the text box raises its Leave handler, so Enter applies the range
         // check and snapping; the key is still passed on to base processing.
         if(keyData == System.Windows.Forms.Keys.Return)
         {
            groupBox1.Focus();
         }
         return base.ProcessCmdKey(ref msg, keyData);
      }


      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

   }
}
