/*
 * Runs the main form only when no other process holds the named mutex, otherwise showing an error
 * and exiting; the finally block frees the mutex even if the form throws.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace assistant_tool_v2 {
    static class Program {
        [STAThread]
        static void Main() {
            bool ret;
            string appName = "IxviraAssistant";
            // Passing true requests ownership, and ret is true only when this call created the
            // mutex, so a second instance sees false.
            Mutex mutex = new Mutex(true, appName, out ret);
            // 多重起動チェック
            if (ret == false) {
                MessageBox.Show("多重起動はできません。", "アシスタントツール", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // アプリケーションの終了
                mutex.Close();
                return;
            }
            // ReleaseMutex must run on this owning thread, which Application.Run keeps busy until
            // the form closes.
            try{
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Form startView = new MainForm() { StartPosition = FormStartPosition.CenterScreen };
                Application.Run(startView);
            }finally{
                // 異常終了対策
                mutex.ReleaseMutex();
                mutex.Close();
            }
        }
    }
}
