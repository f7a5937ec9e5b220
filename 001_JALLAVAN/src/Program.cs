/*
 * Entry point that installs exception handlers and then opens the main window, but only when no
 * other process from the same executable is running. When another copy is found, it posts a custom
 * message to that copy's window, looked up by two fixed titles, and exits without showing
 * anything. RunningInstance does the detection by matching the process name and the full
 * executable path. HandleRunningInstance is a separate routine that raises another instance's
 * window directly.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using Common;
using System.Threading;


namespace JALLAVAN
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // CatchException sends UI-thread exceptions to the ThreadException handler instead of
            // the default error dialog. WinForms requires this call before any window is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            // Both handlers only read the exception. A UI-thread exception is therefore swallowed
            // and the message loop keeps running.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(AppDomain_UnhandledException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Null means no other copy from this executable is running, so this process becomes
            // the application.
            Process instance = RunningInstance();
            if (instance == null)
            {
                Application.Run(new Main());
            }
            else
            {
                // Both known window titles are tried, and the message is posted to each result in
                // turn.
                IntPtr gk1050Window = FileIO.FindWindow(null, "BRIVERIA GK1050 Gaming KeyBoard");//找到已打开程序的窗口句柄

                FileIO.PostMessage(gk1050Window, (int)FileIO.MyWINmessage.MY_MSG, 0, 101);//通过发送消息，使已经打开的应用程序窗口显示到最前端
                IntPtr gk1100Window = FileIO.FindWindow(null, "BRIVERIA GK1100 Gaming KeyBoard");//找到已打开程序的窗口句柄

                FileIO.PostMessage(gk1100Window, (int)FileIO.MyWINmessage.MY_MSG, 0, 101);//通过发送消息，使已经打开的应用程序窗口显示到最前端
            }
        }

        static void AppDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception exc = e.ExceptionObject as Exception;
            if (exc == null)
            {
                return;
            }
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Exception exc = e.Exception;
            if (exc == null)
            {
                return;
            }
        }

        
        /// <summary>
        /// 判断是否有其他已打开的相同程序
        /// </summary>
        /// <returns></returns>
        public static Process RunningInstance()
        {
            try
            {
                Process current = Process.GetCurrentProcess();
                // The list includes the current process, which the Id check below skips.
                Process[] processes = Process.GetProcessesByName(current.ProcessName);

                //遍历与当前进程名称相同的进程列表 
                foreach (Process process in processes)
                {
                    //如果实例已经存在则忽略当前进程 
                    if (process.Id != current.Id)
                    {
                        //保证要打开的进程同已经存在的进程来自同一文件路径
                        // A process whose main module can't be read (another user's, another
                        // bitness) is passed over; the search goes on.
                        try
                        {
                            // The assembly path is normalized to backslashes so it can match
                            // MainModule.FileName. The string comparison is exact and
                            // case-sensitive, so "C:\App\x.exe" and "c:\app\x.exe" count as
                            // different programs.
                            if (System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName)
                            {
                                //返回已经存在的进程 
                                return process;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                return null;
            }
            catch (Exception)
            {
                // Any failure while listing processes is treated as "no other copy", so the
                // application still starts.
                return null;
            }
        }

        /// <summary>
        /// Restores the other instance's window. It then attaches this thread's input to the
        /// foreground window's thread just long enough for BringWindowToTop, a common way for a
        /// background process to raise a window, and detaches right after.
        /// </summary>
        public static void HandleRunningInstance(Process instance)
        {
            FileIO.ShowWindowAsync(instance.MainWindowHandle, FileIO.SW_SHOWNORMAL); //显示
            
            IntPtr foregroundWindow = FileIO.GetForegroundWindow();
            
            int currentThreadId = FileIO.GetCurrentThreadId();
            int foregroundThreadId = FileIO.GetWindowThreadProcessId(foregroundWindow, IntPtr.Zero);
            // 关联线程
            FileIO.AttachThreadInput(currentThreadId, foregroundThreadId, true);
            // 置顶窗口
            FileIO.BringWindowToTop(instance.MainWindowHandle);
            // 取消关联线程
            FileIO.AttachThreadInput(currentThreadId, foregroundThreadId, false);
        }
    }
}
