/*
 * Lets the user choose a script from an AssemblyCollection, edit its settings in a property grid,
 * and see the result drawn in an OpenTK GL panel. The combo box lists the collection's display
 * names. Changing the selection puts the matching edit target in the grid and calls
 * UVBufferRebuild, and property edits and the one-time GL setup do the same. A CounterKey held
 * during cmb_Reload silences the selection handler while the list is refilled, so each caller
 * invokes that handler explicitly afterwards. The form owns a native UVNormalTransformedBuffer and
 * the collection and frees both on Dispose; on closing it deletes its shader program under the
 * draw lock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using DotNetEx;
using DotNetEx.String;
using MQCLI;
using MQCLI.Plugins;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using static UVTexIxveren.CustomControls.Drawing;
using UVTexIxveren.Scripting;

namespace UVTexIxveren.CustomControls
{
	public partial class VertexColorCustomBakeForm : CustomBakeForm_Base, CompileResultForm.ICompileResultOwner
	{
		/// <summary>
		/// Directory of the last script added successfully; when empty or whitespace, the open
		/// dialog starts beside the executing assembly instead.
		/// </summary>
		public string OpenFileDialogDirectory;
		/// <summary>
		/// Filter index remembered from the last successful add and preselected in the next dialog.
		/// </summary>
		public int OpenFileDialogScriptFilterIndex;
		object m_lock;
		/// <summary>
		/// Held while painting and while the shader program is deleted on closing, so the program
		/// is not deleted in the middle of a draw.
		/// </summary>
		object m_drawLock;
		/// <summary>
		/// While its key count is above zero, cmb_SelectedIndexChanged does nothing.
		/// </summary>
		CounterKey m_eventLock;
		/// <summary>
		/// 0 means no linked program; it is set in pnlGL_GLPrePaintOnce and deleted in
		/// OnFormClosing.
		/// </summary>
		int m_glShaderProgram;
		Size m_compileResultWindowSize;
		AssemblyCollection m_assemblies;
		IConfig m_config;
		/// <summary>
		/// Native memory owned by the form once construction succeeds; priv_UVBufferDestroy frees
		/// it.
		/// </summary>
		unsafe UVNormalTransformedBuffer* m_pUVBuffer;
		FaceBuffer m_drawFaceBuffer;

		public virtual Size CompileResultWindowSize
		{
			get
			{
				return m_compileResultWindowSize;
			}
			set
			{
				m_compileResultWindowSize = value;
			}
		}

		public TextLogForm Console
		{
			get
			{
				MainEditForm owner;

				// Null when the owner is missing or is not a MainEditForm.
				owner = Owner as MainEditForm;
				if (owner is null)
				{
					return null;
				}

				return owner.Console;
			}
		}

		public unsafe VertexColorCustomBakeForm(System.Drawing.Image background_image, System.Drawing.Color background_color, string serializedAssemblyCollection, IConfig config)
		{
			// Stays false if any step below throws, so the finally block disposes the partly built
			// form before the exception leaves the constructor.
			var exitNormally = false;
			try
			{
				UVNormalTransformedBuffer* pUVBuffer;
				UVNormalTransformedBuffer* pAllocated;

				m_eventLock = CounterKey.UsingKey();
				m_lock = new object();
				m_drawLock = new object();
				m_glShaderProgram = 0;

				pnlGL.GLBackgroundImage = background_image;
				pnlGL.GLBackColor = background_color;
				// The collection is rebuilt from the serialized string the caller supplies.
				m_assemblies = new AssemblyCollection(config, serializedAssemblyCollection);
				m_config = config;
				// If the native block is allocated but Module1.ConstructUVNormalTransformedBuffer throws, it is deleted here so
				// it does not leak before m_pUVBuffer owns it.
				pAllocated = (UVNormalTransformedBuffer*)Module1.@new(sizeof(UVNormalTransformedBuffer));
				try
				{
					if (pAllocated != null)
					{
						pUVBuffer = Module1.ConstructUVNormalTransformedBuffer(pAllocated);
					}
					else
					{
						// A null allocation leaves m_pUVBuffer null, which priv_UVBufferDestroy
						// accepts.
						pUVBuffer = null;
					}
				}
				catch
				{
					Module1.delete(pAllocated);
					throw;
				}

				// Only from this point does the form own the buffer; priv_UVBufferDestroy releases
				// it with DestructUVNormalTransformedBuffer and then delete.
				m_pUVBuffer = pUVBuffer;

				//
				//[ SelectedIndexChanged]
				//
				cmb.SelectedIndexChanged += cmb_SelectedIndexChanged;

				//
				// [Menu]
				//
				menuItemFile.DropDownOpened += menuItemFile_DropDownOpened;
				menuItemFile.DropDownClosed += menuItemFile_DropDownClosed;
				menuItemNewScript.Click += menuItemNewScript_Click;
				menuItemSaveImage.Click += menuItemSaveImage_Click;
				menuItemScriptDelete.Click += menuItemScriptDelete_Click;
				menuItemScriptFileOpen.Click += menuItemScriptFileOpen_Click;
				menuItemScriptRebuild.Click += menuItemScriptRebuild_Click;

				// [GL]
				pnlGL.GLLayout += pnlGL_GLLayout;
				// Runs once before the first paint to build the shader program.
				pnlGL.GLPrePaintOnce += pnlGL_GLPrePaintOnce;
				pnlGL.GLPaint += pnlGL_GLPaint;

				// [Prop]
				propGrid.PropertyValueChanged += prop_ValueChanged;

				// cmb_Reload fills the list under the event lock, so the handler is called
				// directly afterwards to put the first edit target into the grid.
				cmb_Reload();
				cmb_SelectedIndexChanged(null, null);

				exitNormally = true;
			}
			finally
			{
				if (!exitNormally)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Nulling each field after release makes a repeated call do nothing.
		/// </summary>
		void priv_disposeManaged()
		{
			if (m_assemblies is not null)
			{
				m_assemblies.Dispose();
				m_assemblies = null;
			}

			priv_UVBufferDestroy();
		}

		unsafe void priv_UVBufferDestroy()
		{
			UVNormalTransformedBuffer* p;

			p = m_pUVBuffer;
			if (p != null)
			{
				// Teardown mirrors construction in reverse: first the destructor, then the memory;
				// nulling the field stops a second call from freeing it twice.
				Module1.DestructUVNormalTransformedBuffer(p);
				Module1.delete( p);
				m_pUVBuffer = null;
			}
		}

		public string ToAssemblySerializedString()
		{
			if (m_assemblies is null)
			{
				return null;
			}

			return m_assemblies.ToSerializedString();
		}

		public LoadedAssembly.SerializeInformation[] ToSerializeInfoArray()
		{
			if (m_assemblies is null)
			{
				return null;
			}

			return m_assemblies.ToSerializeInfoArray();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			using (new Lock(m_drawLock))
			{
				if (pnlGL.CanFocus)
				{
					// The program is deleted only if making the context current left no GL error.
					if (m_glShaderProgram != 0)
					{
						pnlGL.GLContext.MakeCurrent(pnlGL.GLWindowInfo);
						if (GL.GetError() == ErrorCode.NoError)
						{
							// The program is unbound before it is deleted.
							GL.UseProgram(0);
							GL.DeleteProgram(m_glShaderProgram);
							m_glShaderProgram = 0;
						}
					}
				}
			}
		}

		void cmb_Reload()
		{
			using (new CounterKey.Lock(m_eventLock))
			{
				int index;

				// Kept so that the same entry can be reselected after the refill.
				index = cmb.SelectedIndex;
				cmb.Items.Clear();
				{
					AssemblyCollection assemblies;
					string[] displayNames;

					assemblies = m_assemblies;
					displayNames = null;
					if (!(assemblies is null))
					{
						displayNames = assemblies.DisplayNames;
					}

					if (!(displayNames is null) && 0 < displayNames.Length)
					{
						cmb.Items.AddRange(displayNames);
						// A previous index that is still in range is kept; otherwise the first
						// entry is chosen. For example, index 3 stays 3 when five names are
						// reloaded but becomes 0 when only two are.
						if (0 < index && index < cmb.Items.Count)
						{
							cmb.SelectedIndex = index;
						}
						else
						{
							cmb.SelectedIndex = 0;
						}
					}
					else
					{
						// A null or empty name list clears the selection to -1.
						cmb.SelectedIndex = -1;
					}
				}
			}

			return;
		}

		void cmb_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skipped while cmb_Reload holds the event lock.
			if (m_eventLock.KeyCount <= 0)
			{
				{
					int index;
					object @object;

					index = cmb.SelectedIndex;
					@object = null;
					// An index of -1, or one past the end of EditTargets, yields null and clears
					// the grid.
					if (0 <= index)
					{
						AssemblyCollection assemblies;

						assemblies = m_assemblies;
						if (!(assemblies is null))
						{
							var editTargets = assemblies.EditTargets;

							if (index < editTargets.Length)
							{
								@object = editTargets[index];
							}
						}
					}

					// The grid is updated and rebuilt only when the selected instance changes, so
					// reselecting the same target causes no rebuild.
					if (!ReferenceEquals(propGrid.SelectedObject, @object))
					{
						propGrid.SelectedObject = @object;

						UVBufferRebuild();
					}
				}
			}

			return;
		}

		void menuItemFile_DropDownClosed(object sender, EventArgs e)
		{
			// Re-enables every item the opening handler disabled.
			foreach (ToolStripItem item in menuItemFile.DropDownItems)
			{
				if (item is not null)
				{
					if (item.Enabled is false)
					{
						item.Enabled = true;
					}
				}
			}

			return;
		}

		void menuItemFile_DropDownOpened(object sender, EventArgs e)
		{
			bool isFile, isProject;
			IScriptObject scriptObject;

			scriptObject = m_assemblies.EditTarget(cmb.SelectedIndex);

			// Delete needs any edit target, while rebuild and open-source need a CompiledAssembly.
			isProject = !(scriptObject is null);
			isFile = scriptObject is CompiledAssembly;

			if (menuItemScriptRebuild.Enabled != isFile)
			{
				menuItemScriptRebuild.Enabled = isFile;
			}

			if (menuItemScriptFileOpen.Enabled != isFile)
			{
				menuItemScriptFileOpen.Enabled = isFile;
			}

			if (menuItemScriptDelete.Enabled != isProject)
			{
				menuItemScriptDelete.Enabled = isProject;
			}

			return;
		}

		void menuItemNewScript_Click(object sender, EventArgs e)
		{
			string dir;

			dir = Environment.CurrentDirectory;
			{
				OpenFileDialog dialog;
				string path;

				dialog = new OpenFileDialog();
				path = null;
				{
					int? filterIndex;

					filterIndex = null;
					try
					{
						if (string.IsNullOrWhiteSpace(OpenFileDialogDirectory))
						{
							DotNetEx.IO.Path thisPath;

							thisPath = Assembly.GetExecutingAssembly().Location;
							thisPath.MultiExtention = null;

							if (thisPath.SystemDirectoryPathExists)
							{
								dialog.InitialDirectory = thisPath.ToSystemDirectoryPath();
							}
						}
						else
						{
							dialog.InitialDirectory = OpenFileDialogDirectory;
						}

						dialog.FilterIndex = OpenFileDialogScriptFilterIndex;
						// Three filters: all script types, source files only, and DLLs only.
						dialog.Filter = ("すべてのスクリプト形式 (*.cpp;*.c;*.cs;*.vb;*.js;*.dll)|*.cpp;*.c;*.cs;*.vb;*.js;*.dll|ソースコードファイル (*.cpp;*.c;*.cs;*.vb;*.js)|*.cpp;*.c;*.cs;*.vb;*.js|.Netアセンブリファイル (*.dll)|*.dll");
						dialog.Title = "ScriptMainの記述されたスクリプトプログラムを追加する";
						dialog.RestoreDirectory = true;

						if (dialog.ShowDialog() == DialogResult.OK)
						{
							path = dialog.FileName;
							filterIndex = dialog.FilterIndex;
						}
						else
						{
							// A cancelled dialog returns here, and the finally block still
							// disposes the dialog.
							return;
						}
					}
					finally
					{
						if (dialog is not null)
						{
							dialog.Dispose();
						}
					}

					// The duplicate check uses the absolute path from the dialog, before any
					// conversion to a relative path.
					if (m_assemblies.Contains(path))
					{
						MessageBox.Show("このファイルは既に登録されています。");
						return;
					}

					string accessDirectory;

					accessDirectory = null;
					// GetDirectoryName can throw on a malformed path; a null result then fails
					// Directory.Exists, and the invalid-path message is shown.
					try
					{
						accessDirectory = Path.GetDirectoryName(path);
					}
					catch (System.Exception)
					{
						accessDirectory = null;
					}

					if (Directory.Exists(accessDirectory) && File.Exists(path))
					{
						{
							DotNetEx.IO.Path thisDirectory;

							thisDirectory = Environment.CurrentDirectory;
							// If the file is related to the current directory and the relative
							// form names an existing file, the relative path is stored instead.
							if (thisDirectory.Intersect(path).HasRelation)
							{
								DotNetEx.IO.Path relationPath;

								relationPath = thisDirectory.RelationTo(path);
								if (relationPath.RelativeFilePathExists)
								{
									path = relationPath.ToRelativeFilePath();
								}
							}

							LoadedAssembly assembly;
							assembly = null;
							try
							{
								// Failure takes two forms, a thrown Scripting.Exception or a null
								// return; in both cases the cannot-open message follows, with the
								// exception text shown first when there is one.
								assembly = m_assemblies.AddAssembly(path);
							}
							catch (UVTexIxveren.Scripting.Exception ex)
							{
								assembly = null;
								MessageBox.Show(ex.ToNestedMultilineString());
							}

							if (assembly is null)
							{
								var builder = new StringBuilder();
								builder.AppendLine("指定のファイルは開けませんでした。");
								builder.AppendLine(path);
								MessageBox.Show(builder.ToString());
							}
							else
							{
								// The directory and filter are remembered only after a successful
								// add.
								if (!string.IsNullOrWhiteSpace(accessDirectory))
								{
									OpenFileDialogDirectory = accessDirectory;
								}

								if (filterIndex is not null)
								{
									OpenFileDialogScriptFilterIndex = filterIndex.Value;
								}

								cmb_Reload();
								cmb_SelectedIndexChanged(null, null);
							}
						}
					}
					else
					{
						MessageBox.Show(path, "入力されたパスが無効です。");
					}
				}
			}
		}

		void menuItemScriptDelete_Click(object sender, EventArgs e)
		{
			IScriptObject item;
			LoadedAssembly targetAssembly;

			// The target may be a LoadedAssembly or a ScriptObject; a ScriptObject resolves to the
			// assembly that owns it.
			item = m_assemblies.EditTarget(cmb.SelectedIndex);
			targetAssembly = item as LoadedAssembly;
			if (targetAssembly is null)
			{
				{
					ScriptObject scriptObject;

					scriptObject = item as ScriptObject;
					if (scriptObject is not null)
					{
						targetAssembly = scriptObject.Assembly;
					}

					if (targetAssembly is null)
					{
						return;
					}
				}
			}

			{
				var builder = new StringBuilder();
				builder.AppendLine("読み込まれたスクリプトの情報を削除しますか？");
				builder.AppendLine("削除するスクリプト：" + targetAssembly.DisplayName);
				// Assemblies that are not CompiledAssembly get an extra warning block in the
				// confirmation text.
				if (targetAssembly is not CompiledAssembly)
				{
					builder.AppendLine("【注意】");
					builder.AppendLine("DLLから読み込んでいる場合、メタセコイアが実行している間、DLLのリンク状態は継続します。");
					builder.AppendLine("このDLLを書き換える時は、メタセコイアを一旦終了してください。");
				}

				if (MessageBox.Show(builder.ToString(), "スクリプトの削除", MessageBoxButtons.OKCancel) == DialogResult.OK)
				{
					// The list is refreshed only if the collection reports that it removed the
					// assembly.
					if (m_assemblies.RemoveAssembly(targetAssembly))
					{
						cmb_Reload();
						cmb_SelectedIndexChanged(null, null);
					}
				}
			}
		}

		void menuItemScriptFileOpen_Click(object sender, EventArgs e)
		{
			string path;

			{
				CompiledAssembly compiledAssembly;

				compiledAssembly = m_assemblies.EditTarget(cmb.SelectedIndex) as CompiledAssembly;
				path = null;
				try
				{
					if (compiledAssembly is not null)
					{
						path = compiledAssembly.CodePath;
						// Opens the source file through the shell's associated program; any
						// failure shows the path in a message box.
						Process.Start(path);
					}
				}
				catch (System.Exception)
				{
					MessageBox.Show(path, ("UVTexIxveren" + " - ファイルが開けませんでした。"));
				}
			}
		}

		void menuItemScriptRebuild_Click(object sender, EventArgs e)
		{
			{
				CompiledAssembly compiledAssembly;

				compiledAssembly = m_assemblies.EditTarget(cmb.SelectedIndex) as CompiledAssembly;
				try
				{
					// The list is refreshed only when Rebuild returns true; a compile error opens
					// a CompileResultForm with the exception as well as a message box.
					if (compiledAssembly is not null && compiledAssembly.Rebuild())
					{
						cmb_Reload();
						cmb_SelectedIndexChanged(null, null);
					}
				}
				catch (CompileException ex)
				{
					{
						new CompileResultForm(this).Show(ex);
						MessageBox.Show("コンパイルに失敗しました。");
					}
				}
				catch (UVTexIxveren.Scripting.Exception ex)
				{
					MessageBox.Show(ex.ToNestedMultilineString());
				}
			}
		}

		void pnlGL_GLLayout(object sender, EventArgs e)
		{
			// Painting resumes after a layout once both the form and the panel can take focus;
			// GLPaint sets the suspend flag again after each draw.
			if (CanFocus && pnlGL.CanFocus && pnlGL.GLPaintSuspend is true)
			{
				pnlGL.GLPaintSuspend = false;
			}
		}

		void pnlGL_GLPaint(object o, PaintEventArgs arg)
		{
			using (new Lock(m_drawLock))
			{
				Size size;

				size = pnlGL.GLSize;
				UVBufferPaintToGraphics(arg.Graphics, size);

				if (!pnlGL.GLPaintSuspend)
				{
					pnlGL.GLPaintSuspend = true;
				}
			}
		}

		void pnlGL_GLPrePaintOnce(object sender, System.ComponentModel.CancelEventArgs e)
		{
			OpenTK.GLControl control;
			int vertexShader, fragmentShader;
			bool closeRequested;

			// If the sender is not a GLControl, MakeCurrent throws; the catch block then cancels
			// setup and closes the form.
			control = sender as OpenTK.GLControl;
			vertexShader = 0;
			fragmentShader = 0;
			closeRequested = false;
			try
			{
				control.MakeCurrent();

				vertexShader = GL.CreateShader(ShaderType.VertexShader);
				fragmentShader = GL.CreateShader(ShaderType.FragmentShader);

				string vertexCode, fragmentCode;
				int vertexCompiled, fragmentCompiled;

				// Pass-through shaders: positions are used as given, and colour comes from the
				// vertex colours.
				vertexCode = "void main(void) { gl_Position=gl_Vertex; gl_FrontColor=gl_Color; }";
				fragmentCode = "void main(void) { gl_FragColor = gl_Color; }";

				GL.ShaderSource(vertexShader, vertexCode);
				GL.ShaderSource(fragmentShader, fragmentCode);

				vertexCompiled = 0;

				/* vertexShader */
				GL.CompileShader(vertexShader);
				GL.GetShader(vertexShader, ShaderParameter.CompileStatus, out vertexCompiled);
				// A failed compile shows up to 4096 characters of the log and carries on; the
				// program is built only if both shaders compiled.
				if (vertexCompiled == 0)
				{
					var log = new StringBuilder();
					int length;

					GL.GetShaderInfoLog(vertexShader, 4096, out length, log);
					MessageBox.Show(log.ToString(), "VertexShader CompileError");
				}

				/* fragmentShader */
				GL.CompileShader(fragmentShader);
				GL.GetShader(fragmentShader, ShaderParameter.CompileStatus, out fragmentCompiled);
				if (fragmentCompiled == 0)
				{
					var log = new StringBuilder();
					int length;

					GL.GetShaderInfoLog(fragmentShader, 4096, out length, log);
					MessageBox.Show(log.ToString(), "FragmentShader CompileError");
				}

				if (vertexCompiled != 0 && fragmentCompiled != 0)
				{
					{
						int linked;

						m_glShaderProgram = GL.CreateProgram();
						GL.AttachShader(m_glShaderProgram, vertexShader);
						GL.AttachShader(m_glShaderProgram, fragmentShader);
						GL.LinkProgram(m_glShaderProgram);

						linked = 0;
						GL.GetProgram(m_glShaderProgram, ProgramParameter.LinkStatus, out linked);
						if (linked == 0)
						{
							var log = new StringBuilder();
							int length;

							GL.GetProgramInfoLog(m_glShaderProgram, 4096, out length, log);
							// On a failed link the program is deleted and the field reset to 0, so
							// OnFormClosing has nothing to delete.
							GL.DeleteProgram(m_glShaderProgram);
							m_glShaderProgram = 0;
							MessageBox.Show(log.ToString(), "LinkProgram Error");
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.ToString());
				e.Cancel = true;
				closeRequested = true;
			}
			finally
			{
				// Deleted whether or not linking succeeded; under OpenGL rules, a shader still
				// attached to a program stays alive until that program is deleted.
				if (vertexShader is not 0)
				{
					GL.DeleteShader(vertexShader);
				}

				if (fragmentShader is not 0)
				{
					GL.DeleteShader(fragmentShader);
				}
			}

			if (closeRequested)
			{
				// Close runs after the finally block, so the shaders are already released.
				Close();
			}
			else
			{
				// First rebuild, run once the GL context has been prepared.
				UVBufferRebuild();
			}
		}

		void prop_ValueChanged(object sender, PropertyValueChangedEventArgs arg)
		{
			// Every property edit rebuilds the buffer.
			UVBufferRebuild();
			return;
		}

		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			// Both branches release the collection and the native buffer, then pass the same flag
			// to the base disposal.
			if (disposing is true)
			{
				try
				{
					priv_disposeManaged();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					priv_disposeManaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
			return;
		}
	}
}
