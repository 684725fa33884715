/*
 * Forwards the host's plug-in callbacks to a single MainEditForm. Initialize creates the form, and
 * each activation, document, material, object-list and save notification is passed on while the
 * form exists; without it, the host gets the flag back or 0. Exit lets the form shut down and then
 * drops the reference, so later callbacks do nothing. OnException appends the exception to a log
 * file under a cross-process named mutex, then shows a message box naming the log or, if the write
 * failed, the exception detail.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using DotNetEx.String;
using MQCLI;
using MQCLI.Plugins;

namespace UVTexIxveren.CustomControls
{
	public class Plugin : MQCLI.Plugins.CommandPlugin
	{
		/// <summary>
		/// The only window; it is null before Initialize and after Exit, which every forwarding
		/// method checks.
		/// </summary>
		MainEditForm m_dlg;

		/// <summary>The host initialises the plug-in: its main window is made, hidden until activated.</summary>
		public override int Initialize()
		{
			m_dlg = new MainEditForm(this);
			return 1;
		}

		public override unsafe int Activate(MQCDocument* doc, int flag)
		{
			if (m_dlg is not null)
			{
				return m_dlg.Activate(doc, flag);
			}

			// Without a form, the host's flag is returned unchanged.
			return flag;
		}

		public override void Exit()
		{
			if (m_dlg is not null)
			{
				m_dlg.Exit();
			}

			// Cleared after Exit so that callbacks arriving later fall through to their defaults.
			m_dlg = null;
		}

		public override unsafe int IsActivated(MQCDocument* doc)
		{
			if (m_dlg is not null)
			{
				return m_dlg.IsActivated();
			}

			// 0 reports the plug-in as not activated when no form exists.
			return 0;
		}

		public override unsafe void OnEndDocument(MQCDocument* doc)
		{
			if (m_dlg is not null)
			{
				m_dlg.OnEndDocument();
			}

			return;
		}

		public override unsafe void OnMaterialModified(MQCDocument* doc)
		{
			if (m_dlg is not null)
			{
				m_dlg.OnMaterialModified(doc);
			}

			return;
		}

		public override unsafe void OnNewDocument(MQCDocument* doc, sbyte* filename, MQStationPlugin.NEW_DOCUMENT_PARAM* param)
		{
			if (m_dlg is not null)
			{
				m_dlg.OnNewDocument(doc, filename, param);
			}

			return;
		}

		public override unsafe void OnUpdateMaterialList(MQCDocument* doc)
		{
			if (m_dlg is not null)
			{
				// Material-list updates reuse the material-modified handler.
				m_dlg.OnMaterialModified(doc);
			}

			return;
		}

		public override unsafe void OnUpdateObjectList(MQCDocument* doc)
		{
			if (m_dlg is not null)
			{
				// Object-list updates are routed to OnMaterialModified as well, so the form
				// refreshes the same way as for a material change.
				m_dlg.OnMaterialModified(doc);
			}

			return;
		}
		public override unsafe void OnSaveDocument(MQCDocument* doc, sbyte* filename, MQStationPlugin.SAVE_DOCUMENT_PARAM* param)
		{
			if (m_dlg is not null)
			{
				m_dlg.OnSaveDocument(doc, filename, param);
			}

			return;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual unsafe bool OnException(Exception ex)
		{
			string plugInName, enumString, logFileName, errString, detailString;
			bool fileUpdated;

			// Both strings key the mutex, and enumString also titles the message box.
			plugInName = new string(this.GetPlugInName());
			enumString = new string(this.EnumString());
			// A relative name, so the log is written in the process's current directory.
			logFileName = "exception.txt";

			errString = string.Format("Exception happened. Check error log.{0}{1}", Environment.NewLine, logFileName);
			detailString = null;
			{
				fileUpdated = false;
				System.IO.StreamWriter file = null;
				Mutex mutex = null;
				bool mutexOwned = false;
				try
				{
					bool mutexNew;

					// A named mutex built from the plugin name, the enum string and the file name
					// serialises log writes from different processes. The call asks for initial
					// ownership; waiting happens only when the mutex already existed, and the
					// mutex is released in finally.
					mutex = new Mutex(
						true,
						(plugInName + enumString + logFileName),
						out mutexNew);
					// A newly created mutex is already owned because initialOwner was true; an
					// existing one becomes owned only through WaitOne below.
					mutexOwned = mutexNew;

					{
						// Built before the write so it is still available for the fallback message
						// if logging fails.
						detailString = ex.ToNestedMultilineString("\t", 0);

						if (mutex is not null)
						{
							if (!mutexNew)
							{
								// An infinite wait: while another process holds the log mutex,
								// this one blocks until that process releases it.
								mutexOwned = mutex.WaitOne(Timeout.Infinite);
							}

							// A native host has no managed entry assembly; the plug-in's own is logged then.
							var assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
							file = new System.IO.StreamWriter(logFileName, true);
							file.WriteLine(assembly.ToString());
							file.WriteLine(assembly.Location);
							file.WriteLine("happened at " + DateTime.Now.ToString("yyyyMMdd_HHmmss"));
							file.WriteLine(ex.ToNestedMultilineString("\t", 1));
							file.Close();

							// Set only after Close returns, so an exception anywhere earlier
							// leaves the fallback message in place.
							fileUpdated = true;
						}
					}
				}
				catch (Exception)
				{
				}
				finally
				{
					// Covers the path where writing threw before Close; disposing after Close also
					// does no harm.
					file?.Dispose();
					// Released only when owned, because ReleaseMutex throws on a mutex the thread
					// does not hold.
					if (mutexOwned) mutex.ReleaseMutex();
					mutex?.Dispose();
				}
			}

			if (!fileUpdated)
			{
				// If the log could not be opened, the box shows "Log File AccessError." followed
				// by the nested exception text instead of the log file name.
				errString = "Log File AccessError." + (detailString != null ? detailString : "");
			}

			MessageBox.Show(errString, enumString);
			// Returns false once the message box is closed, whether or not the log was written.
			return false;
		}
	}
}
