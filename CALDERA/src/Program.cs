using System;
using System.Configuration;
using System.Windows.Forms;
using ClassLibrary;
using ClassLibrary.UserClass;
using WeifenLuo.WinFormsUI.Docking;

namespace CALDERA
{
    /// <summary>
    /// The program's entry: loads the language pack named by the LANGUAGE setting the way the
    /// language menu does, gives the library the main window and a DockPanel in SystemMdi style
    /// (Window.Close reads its DocumentStyle), then runs the main window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(ChuShiHua());
        }

        /// <summary>
        /// Fills Globalspace and builds the main window; its Load applies the texts.
        /// </summary>
        public static CALDERAMain ChuShiHua()
        {
            // LANGUAGE is "Auto,zh" or "Auto,en"; the second field picks the column.
            string language = ConfigurationManager.AppSettings["LANGUAGE"].Split(',')[1];
            Globalspace.YuYanBao = SqlCommandExecuter.ExecuteQuery(language == "en"
                ? "select BianHao,MiaoShu,YingWen as NeiRong from BD_JC_YuYanBao"
                : "select BianHao,MiaoShu,ZhongWen as NeiRong from BD_JC_YuYanBao");
            Globalspace.SetZhongYingWen(language);
            Globalspace.SystemDockPanel = new DockPanel { DocumentStyle = DocumentStyle.SystemMdi };
            CALDERAMain main = new CALDERAMain();
            Globalspace.SystemMainForm = main;
            return main;
        }
    }
}
