/*
 * Holds the settings window's frequency text and band list index.
 */
namespace VALLALIA.Model
{
   //功能设置窗口的数据
   public class FunConfigData
   {
      public string TB_B_CurFreq { get; set; }

      public int CbB_B_Band { get; set; }
   }
}
