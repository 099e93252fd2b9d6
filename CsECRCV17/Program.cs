/*
 * Keeps one running copy of the application: Main tries to take a mutex named after the product
 * without waiting, runs the main form if it gets it, and otherwise shows a warning and brings the
 * earlier copy's window forward, found through GetPreviousProcess.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using DORDARIO.ECR.CsECRCV17.Properties;
using DORDARIO.ECR.CsECRCV17.CsInterlopCV17;

namespace DORDARIO.ECR.CsECRCV17
{
    static class Program
    {
		[STAThread]
		static void Main()
		{
			//2012/04/10　初期パスをアプリケーション起動場所に設定する
			System.IO.Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath);   
					
			bool createdNew;

			//Mutex オブジェクト 作成名
			string MutexName = System.Windows.Forms.Application.ProductName;
			System.Threading.Mutex mutex = new System.Threading.Mutex(false, MutexName);

			//make sure this is the only one process
			createdNew = mutex.WaitOne(0, false);
			if (createdNew)
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new ToolMainForm());
				// Released only after the form's message loop ends, so later launches are refused
				// while the first copy is open.
				mutex.ReleaseMutex();
			}
			else
			{
				string ApplicationTitle = Resources.ResourceManager.GetString("ApplicationTitle");
				string StandUpAlready = Resources.ResourceManager.GetString("StandUpAlready");
				MessageBox.Show(StandUpAlready, ApplicationTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Process prevProcess = GetPreviousProcess();
				if (prevProcess != null)
				{
					IntPtr hWnd = prevProcess.MainWindowHandle;
					CmnClsCS.SetForegroundWindowEx(hWnd, false);
				}
			}

			mutex.Close();
		}
    
		#region Methods

		public static Process GetPreviousProcess()
		{
			Process curr = Process.GetCurrentProcess();
			Process[] procs = Process.GetProcessesByName(curr.ProcessName);
			foreach (Process p in procs)
			{
				if ((p.Id != curr.Id))
				{
					try
					{
						// The case-insensitive path match leaves out same-named programs from
						// other folders; processes whose main module cannot be read throw and are
						// skipped.
						if (string.Compare(p.MainModule.FileName, curr.MainModule.FileName, true) == 0)
						{
							return p;
						}
					}
					catch (Exception)
					{
						//do nothing
					}
				}
			}
			return null; //not found
		}

		#endregion

	}
}
