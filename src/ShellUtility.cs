/*
 * Starts a program or document through the shell and waits up to a timeout for it to exit. It
 * returns true when the process exits, when the shell hands back no process, or when the process
 * is still responding at the timeout. In that last case the process is killed.
 */
using System;
using System.Diagnostics;

namespace LordeVan.Utilities.General
{
	public static class ShellUtility
	{
		#region Public Methods


		/// <summary>
		/// int.MaxValue milliseconds is a finite wait of about 24.8 days, not an unlimited one.
		/// </summary>
		public static Boolean RunShellCommand(String ShellCommand)
		{ return RunShellCommand(ShellCommand, string.Empty, string.Empty, int.MaxValue, false); }

		public static Boolean RunShellCommand(String ShellCommand, String Arguments)
		{ return RunShellCommand(ShellCommand, Arguments, string.Empty, int.MaxValue, false); }

		public static Boolean RunShellCommand(String ShellCommand, String Arguments, int Timeout) 
		{ return RunShellCommand(ShellCommand, Arguments, string.Empty, Timeout, false); }

		/// <summary>
		/// UseShellExecute true lets ShellCommand name a document or a URL opened by its associated
		/// handler. The result stays false only when the process is still running at the timeout
		/// and not responding, and it is killed either way.
		/// </summary>
		public static Boolean RunShellCommand(String ShellCommand, String Arguments, String WorkingDirectory, int Timeout, Boolean LoadUserProfileFromRegistry)
		{
			Boolean output = false;

			ProcessStartInfo shellProcessInfo = new ProcessStartInfo
			{
				Arguments = Arguments, 
				CreateNoWindow = true, 
				ErrorDialog = false,
				FileName = ShellCommand, 
				LoadUserProfile = LoadUserProfileFromRegistry,
				UseShellExecute = true, 
				WorkingDirectory = WorkingDirectory
			};

			try
			{
				Process shellProcess = Process.Start(shellProcessInfo);
				// No process is returned when the file is handed to a handler that is already running.
				if (shellProcess == null)
				{ return true; }

				using (shellProcess) 
				{
					shellProcess.WaitForExit(Timeout);

					if (!shellProcess.HasExited)
					{
						if (shellProcess.Responding) 
						{ output = true; }

						shellProcess.Kill();
					}
					else
					{ output = true; }
				}
			}
			catch (Exception ex)
            { throw ex; }

			return output;
		}
		#endregion
	}
}
