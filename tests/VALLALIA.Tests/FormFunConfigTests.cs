/*
 * Tests the function settings window by opening it as Program does and driving its frequency box
 * and band list directly. The constructor opens a fresh form on 145.00000, and Dispose closes it
 * after each test. Enter and Stopped feed key messages to the box so that the form's own Return
 * and character handling runs. The assertions cover start values, filtering while typing, key
 * filtering, formatting on Return and range handling.
 */
namespace VALLALIA.Tests
{
   using System;
   using System.Linq;
   using System.Reflection;
   using System.Windows.Forms;
   using VALLALIA.Model;
   using VALLALIA.View;
   using Xunit;

   //窗口如 Program 所建, 在 Xvfb 下显示
   public class FormFunConfigTests : IDisposable
   {
      private FunConfigData data;
      private FormFunConfig form;
      private TextBox box;
      private ComboBox band;

      public FormFunConfigTests()
      {
         Open(new FunConfigData { TB_B_CurFreq = "145.00000" });
      }

      private void Open(FunConfigData with)
      {
         data = with;
         form = new FormFunConfig(data);
         form.Show();
         // The search is recursive because both controls sit inside groupBox1; they are looked up
         // by their designer Name.
         box = (TextBox)form.Controls.Find("tB_B_CurFreq", true)[0];
         band = (ComboBox)form.Controls.Find("cbB_B_Band", true)[0];
      }

      public void Dispose()
      {
         form.Dispose();
      }

      //在框中输入后按回车
      private string Enter(string text)
      {
         box.Focus();
         box.Text = text;
         // The Return message goes through PreProcessMessage, which lets the form's Enter handling
         // run without a real keyboard.
         var msg = Message.Create(box.Handle, 0x100, (IntPtr)Keys.Return, IntPtr.Zero);
         box.PreProcessMessage(ref msg);
         return box.Text;
      }

      //框中键入一个字符, 返回窗体是否拦下
      private bool Stopped(char key)
      {
         var msg = Message.Create(box.Handle, 0x102, (IntPtr)key, IntPtr.Zero);
         // ProcessKeyMessage is non-public, so it is reached through reflection. It returns true
         // when the character was handled, which the designer's KeyPreview setting lets the form
         // do first.
         var process = typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.NonPublic | BindingFlags.Instance);
         return (bool)process.Invoke(box, new object[] { msg });
      }

      [Fact]
      public void StartShowsTheData()
      {
         // The form from the constructor is disposed before a second one is opened on different
         // data.
         form.Dispose();
         Open(new FunConfigData { TB_B_CurFreq = "430.00000", CbB_B_Band = 1 });
         Assert.Equal("430.00000", box.Text);
         Assert.Equal(1, band.SelectedIndex);
      }

      [Fact]
      public void TypingDropsWhatIsNoFrequency()
      {
         box.Text = "145x";
         Assert.Equal("145", box.Text);
         box.Text = "1455";
         Assert.Equal("145", box.Text);
         // The model follows the box text while typing, not only on Return.
         Assert.Equal("145", data.TB_B_CurFreq);
      }

      [Fact]
      public void KeyFilterLetsDigitsAndPointThrough()
      {
         Assert.False(Stopped('7'));
         Assert.False(Stopped('.'));
         Assert.False(Stopped('\b'));
         Assert.True(Stopped('x'));
      }

      /// <summary>
      /// Return pads the text to five decimals and snaps it, so 145.013 becomes 145.01250, while
      /// 136.0125 only gets padded.
      /// </summary>
      [Theory]
      [InlineData("145.013", "145.01250")]
      [InlineData("145", "145.00000")]
      [InlineData("136.0125", "136.01250")]
      public void EnterPadsAndSnapsToTheRaster(string typed, string shown)
      {
         Assert.Equal(shown, Enter(typed));
      }

      [Fact]
      public void OutOfRangeShowsTheMessageAndResets()
      {
         Form message = null;
         // The message box blocks Enter until it is closed, so this timer polls every 100 ms for
         // the extra form and closes it.
         var timer = new Timer { Interval = 100 };
         timer.Tick += (s, e) =>
         {
            message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
            if (message != null)
            {
               timer.Stop();
               message.Close();
            }
         };
         timer.Start();
         // An out-of-range value resets the box to 136.00000.
         Assert.Equal("136.00000", Enter("300"));
         timer.Dispose();
         Assert.NotNull(message);
      }

      [Fact]
      public void EmptyBoxTakesTheBandPickedInTheList()
      {
         band.SelectedIndex = 1;
         // With index 1 ("400-520MHz") picked, an empty box becomes 400.00000.
         Assert.Equal("400.00000", Enter(""));
      }
   }
}
