using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TalvaVik.Tests
{
	/// <summary>
	/// Drives the program's windows as a user does: starts FormMain the way Main does, clicks its
	/// menu items, toolbar buttons and controls, and answers the dialogs and message boxes they open.
	/// </summary>
	public static class Ui
	{
		const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// Runs start, which may open modal windows. Each time another form comes on top (a dialog,
		/// then a message box it opens, then the dialog again) the next step gets it, posted to the
		/// form so that the timer keeps ticking while a step waits on a window of its own. A failing
		/// step, a window still open after 15 s or a step left over fails the test; after a failure every
		/// window that opens is closed.
		/// </summary>
		public static void Run(Action start, params Action<Form>[] aSteps)
		{
			int iStep = 0;
			Form fLast = null;
			Exception exErr = null;
			DateTime dtEnd = DateTime.Now.AddSeconds(15);
			HashSet<Form> setBefore = new HashSet<Form>(Forms());
			Timer tm = new Timer();
			Action<Exception> fail = ex =>
			{
				exErr = exErr ?? ex;
				foreach (Form f in Forms())
					if (!setBefore.Contains(f)) f.DialogResult = DialogResult.Abort;
			};
			tm.Interval = 50;
			tm.Tick += delegate
			{
				if (exErr != null || DateTime.Now > dtEnd) fail(exErr ?? new TimeoutException("Window still open at step " + iStep));
				if (exErr != null) return;
				Form fTop = null;
				foreach (Form f in Forms())
					if (f.Visible && !setBefore.Contains(f)) fTop = f;
				if (fTop == null || fTop == fLast || iStep == aSteps.Length) return;
				fLast = fTop;
				Action<Form> step = aSteps[iStep++];
				fTop.BeginInvoke((MethodInvoker)delegate
				{
					try { step(fTop); }
					catch (Exception ex) { fail(ex); }
				});
			};
			tm.Start();
			try
			{
				start();
				Application.DoEvents();
			}
			finally
			{
				tm.Dispose();
			}
			if (exErr != null) throw new Exception("Window step failed", exErr);
			Assert.Equal(aSteps.Length, iStep);
		}

		/// <summary>Shows frm modally; the steps answer it and the windows it opens in turn (Run).</summary>
		public static DialogResult ShowDialog(Form frm, params Action<Form>[] aSteps)
		{
			DialogResult dr = DialogResult.None;
			Run(() => dr = frm.ShowDialog(), aSteps);
			return dr;
		}

		static Form[] Forms()
		{
			Form[] af = new Form[Application.OpenForms.Count];
			((ICollection)Application.OpenForms).CopyTo(af, 0);
			return af;
		}

		/// <summary>A step that answers a message box (checking its caption when one is given).</summary>
		public static Action<Form> Reply(DialogResult dr, string szCaption = null)
		{
			return f =>
			{
				if (szCaption != null) Assert.Equal(szCaption, f.Text);
				f.DialogResult = dr;
			};
		}

		/// <summary>
		/// A step that answers Mono's open or save file dialog with that file: the dialog first shows
		/// the file's folder (it refuses a name while the folder it shows, which it remembers from
		/// earlier runs, is missing), then the name is typed and the dialog accepted.
		/// </summary>
		public static Action<Form> FileDialog(string szPath)
		{
			return f =>
			{
				ComboBox cbxName = null;
				Button btnAccept = null;
				foreach (Control c in f.Controls)
				{
					if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) cbxName = (ComboBox)c;
					if (c is Button && c.Visible && c.Text != "Cancel") btnAccept = (Button)c;
					if (c.GetType().Name == "MWFFileView")
						c.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(c, new object[] { null, System.IO.Path.GetDirectoryName(szPath) });
				}
				cbxName.Text = System.IO.Path.GetFileName(szPath);
				btnAccept.PerformClick();
			};
		}

		/// <summary>A private field of the form, such as a control or a menu item.</summary>
		public static T Field<T>(object o, string szName)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo fi = t.GetField(szName, Members);
				if (fi != null) return (T)fi.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, szName);
		}

		public static object Field(object o, string szName)
		{
			return Field<object>(o, szName);
		}

		/// <summary>Calls a private method of the form, as one of its event handlers does.</summary>
		public static object Call(object o, string szMethod, params object[] args)
		{
			try
			{
				return o.GetType().GetMethod(szMethod, Members).Invoke(o, args);
			}
			catch (TargetInvocationException ex)
			{
				throw new Exception(szMethod + " failed", ex.InnerException);
			}
		}

		/// <summary>Clicks a toolbar button, a menu item (bar or context menu) or a button.</summary>
		public static void Click(object oItem)
		{
			PropertyInfo piStrip = oItem.GetType().GetProperty("StripItem", Members);
			if (piStrip != null) oItem = piStrip.GetValue(oItem);
			if (oItem is ToolStripItem) ((ToolStripItem)oItem).PerformClick();
			else if (oItem is MenuItem) ((MenuItem)oItem).PerformClick();
			else if (oItem is Button) ((Button)oItem).PerformClick();
			else typeof(Control).GetMethod("OnClick", Members).Invoke(oItem, new object[] { EventArgs.Empty });
		}

		/// <summary>Clicks the form's item or control of that name.</summary>
		public static void Click(Form frm, string szName)
		{
			Click(Field(frm, szName));
		}

		/// <summary>True when the control is shown and draws more than one colour, so a user can see it.</summary>
		public static bool Seen(Control ctl)
		{
			using (Bitmap bmp = new Bitmap(ctl.Width, ctl.Height))
			{
				ctl.DrawToBitmap(bmp, new Rectangle(Point.Empty, ctl.Size));
				for (int x = 0; x < bmp.Width; x++)
					for (int y = 0; y < bmp.Height; y++)
						if (bmp.GetPixel(x, y) != bmp.GetPixel(0, 0)) return ctl.Visible;
			}
			return false;
		}

		/// <summary>The text of a message box (Mono's MessageBoxForm keeps it in msgbox_text).</summary>
		public static string BoxText(Form f)
		{
			return Field<string>(f, "msgbox_text");
		}

		/// <summary>Clicks a line of the viewer, x pixels in, as the left mouse button does.</summary>
		public static void ClickViewer(Control ctlViewer, int iLine, int iX)
		{
			MethodInfo miWndProc = typeof(Control).GetMethod("WndProc", Members);
			IntPtr lParam = (IntPtr)(((2 + ctlViewer.Font.Height * iLine + 3) << 16) | iX);
			miWndProc.Invoke(ctlViewer, new object[] { Message.Create(ctlViewer.Handle, 0x201, (IntPtr)1, lParam) });
			miWndProc.Invoke(ctlViewer, new object[] { Message.Create(ctlViewer.Handle, 0x202, IntPtr.Zero, lParam) });
		}

		/// <summary>A step that closes the splash window the start shows.</summary>
		public static void SkipSplash(Form f)
		{
			Assert.IsType<FormWelcome>(f);
			f.Close();
		}

		/// <summary>A step that answers the new book dialog with that title.</summary>
		public static Action<Form> NewBook(string szTitle)
		{
			return f => { Field<TextBox>(f, "edtTitle").Text = szTitle; Click(f, "btnOk"); };
		}

		/// <summary>Starts the main window, closes the splash and makes a new book from the toolbar.</summary>
		public static FormMain StartWithNewBook(string szTitle)
		{
			FormMain frm = Start(SkipSplash);
			Run(() => Click(frm, "btnFileNewBook"), NewBook(szTitle));
			return frm;
		}

		/// <summary>The tree node of page i (from 0).</summary>
		public static TreeNode Page(FormMain frm, int i)
		{
			return Field<TreeView>(frm, "tvPage").Nodes[0].Nodes[i];
		}

		/// <summary>The page's tag code.</summary>
		public static string Code(FormMain frm)
		{
			return Field<RichTextBox>(frm, "rtbCode").Text;
		}

		/// <summary>Selects the first place of that text in the word editor.</summary>
		public static void SelectText(FormMain frm, string szText)
		{
			RichTextBox rtbWord = Field<RichTextBox>(frm, "rtbWord");
			rtbWord.Select(rtbWord.Text.IndexOf(szText), szText.Length);
		}

		/// <summary>Selects that text and clicks the link item; the steps answer its dialog and what follows.</summary>
		public static void Link(FormMain frm, string szText, string szItem, params Action<Form>[] aSteps)
		{
			SelectText(frm, szText);
			Run(() => Click(frm, szItem), aSteps);
		}

		/// <summary>Steps that answer the jump page, popup text and sound file dialogs.</summary>
		public static Action<Form> JumpTo(int iPage) { return f => { Field<ListBox>(f, "lbPage").SelectedIndex = iPage - 1; Click(f, "btnOk"); }; }
		public static Action<Form> PopupText(string sz) { return f => { Field<TextBox>(f, "edtPopupText").Text = sz; Click(f, "btnOk"); }; }
		public static Action<Form> SoundFile(string sz) { return f => { Field<TextBox>(f, "edtSoundFile").Text = sz; Click(f, "btnOk"); }; }

		/// <summary>A step that picks a colour cell of the palette dialog as a user clicks it.</summary>
		public static Action<Form> Palette(int iCell)
		{
			return f => Click(Field<Button[]>(f, "btnColor")[iCell]);
		}

		static readonly string[] aszProgramKeys = { @"SOFTWARE\PlakateBook\TalvaVik", @"SOFTWARE\PlakateBook" };
		static readonly string[] aszClassKeys = { ".ped", "PlakateBook.Editor" };

		/// <summary>
		/// Starts the main window as Main does (its Load reads the preferences and shows the splash
		/// when they ask for it; the steps answer what it opens). Close removes the registry keys that
		/// the program made and that were not there before.
		/// </summary>
		public static FormMain Start(params Action<Form>[] aSteps)
		{
			FormMain frm = null;
			lstNewKeys = new List<string>();
			foreach (string szKey in aszProgramKeys)
				if (!Exists(Registry.LocalMachine, szKey)) lstNewKeys.Add("HKLM:" + szKey);
			foreach (string szKey in aszClassKeys)
				if (!Exists(Registry.ClassesRoot, szKey)) lstNewKeys.Add("HKCR:" + szKey);
			Run(() => { frm = new FormMain(); frm.Show(); }, aSteps);
			return frm;
		}

		static List<string> lstNewKeys = new List<string>();

		/// <summary>Closes the main window (the steps answer the save prompt) and removes the keys.</summary>
		public static void Close(FormMain frm, params Action<Form>[] aSteps)
		{
			try
			{
				Run(() => frm.Close(), aSteps);
			}
			finally
			{
				frm.Dispose();
				foreach (string szKey in lstNewKeys)
				{
					RegistryKey root = szKey.StartsWith("HKLM:") ? Registry.LocalMachine : Registry.ClassesRoot;
					root.DeleteSubKeyTree(szKey.Substring(5), false);
				}
			}
		}

		static bool Exists(RegistryKey root, string szKey)
		{
			using (RegistryKey key = root.OpenSubKey(szKey))
				return key != null;
		}
	}
}
