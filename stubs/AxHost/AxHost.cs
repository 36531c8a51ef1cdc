// Stand-in for the ActiveX host of Windows Forms (System.Windows.Forms.AxHost), which cannot make a
// window under Mono on Linux: written for this project from its callers (the viewer wrapper in
// AxSeldaVia and FormMain.Designer.cs). Compiled into the program's assembly, it is preferred by
// the compiler over the framework's class (warning CS0436). It creates the control class of the
// program's assembly that carries the wrapper's CLSID as its Guid, shows it as its child window,
// and connects it through the wrapper's AttachInterfaces and CreateSink.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace System.Windows.Forms
{
	public abstract class AxHost : Control, ISupportInitialize
	{
		private Guid guidClsid;
		private object oInstance;
		private bool bInInit;
		private State stateOcx;
		private ContainerControl ctlContaining;

		protected AxHost(string clsid)
		{
			guidClsid = new Guid(clsid);
		}

		protected delegate void AboutBoxDelegate();

		public enum ActiveXInvokeKind
		{
			MethodInvoke,
			PropertyGet,
			PropertySet
		}

		[AttributeUsage(AttributeTargets.Class, Inherited = false)]
		public sealed class ClsidAttribute : Attribute
		{
			public ClsidAttribute(string clsid)
			{
			}
		}

		/// <summary>
		/// The control's saved state from the form's resources (none here).
		/// </summary>
		public class State
		{
		}

		public class InvalidActiveXStateException : Exception
		{
			public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
				: base("The ActiveX control is not created yet: " + kind + " of '" + name + "'.")
			{
			}
		}

		/// <summary>
		/// Connects a sink to the source's connection point for the event interface.
		/// </summary>
		public class ConnectionPointCookie
		{
			private IConnectionPoint connectionPoint;
			private int iCookie;

			public ConnectionPointCookie(object source, object sink, Type eventInterface)
			{
				Guid guidEvents = eventInterface.GUID;
				((IConnectionPointContainer)source).FindConnectionPoint(ref guidEvents, out connectionPoint);
				connectionPoint.Advise(sink, out iCookie);
			}

			public void Disconnect()
			{
				if (connectionPoint == null) return;
				connectionPoint.Unadvise(iCookie);
				connectionPoint = null;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public State OcxState
		{
			get { return stateOcx; }
			set { stateOcx = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ContainerControl ContainingControl
		{
			get { return ctlContaining; }
			set { ctlContaining = value; }
		}

		void ISupportInitialize.BeginInit()
		{
			bInInit = true;
		}

		void ISupportInitialize.EndInit()
		{
			bInInit = false;
			CreateOcx();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (!bInInit) CreateOcx();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && oInstance != null)
			{
				DetachSink();
				oInstance = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the control for the CLSID once, shows it filling this host, then lets the
		/// wrapper take its interfaces and connect its event sink.
		/// </summary>
		private void CreateOcx()
		{
			if (oInstance != null) return;
			Type typeOcx = null;
			foreach (Type t in GetType().Assembly.GetTypes())
				if (!t.IsImport && typeof(Control).IsAssignableFrom(t) && t.IsDefined(typeof(GuidAttribute), false) && t.GUID == guidClsid)
					typeOcx = t;
			if (typeOcx == null)
				throw new COMException("Class not registered: {" + guidClsid + "}", unchecked((int)0x80040154));
			Control ctlOcx = (Control)Activator.CreateInstance(typeOcx);
			ctlOcx.Dock = DockStyle.Fill;
			Controls.Add(ctlOcx);
			oInstance = ctlOcx;
			AttachInterfaces();
			CreateSink();
		}

		public object GetOcx()
		{
			return oInstance;
		}

		protected bool PropsValid()
		{
			return oInstance != null;
		}

		protected virtual void AttachInterfaces()
		{
		}

		protected virtual void CreateSink()
		{
		}

		protected virtual void DetachSink()
		{
		}

		/// <summary>
		/// The about box is offered by a designer's verb; there is no designer here.
		/// </summary>
		protected void SetAboutBoxDelegate(AboutBoxDelegate d)
		{
		}

		protected static Color GetColorFromOleColor(uint color)
		{
			return ColorTranslator.FromOle((int)color);
		}

		protected static uint GetOleColorFromColor(Color color)
		{
			return (uint)ColorTranslator.ToOle(color);
		}

		protected static Font GetFontFromIFont(object font)
		{
			if (font == null) return null;
			stdole.Font fontOle = (stdole.Font)font;
			FontStyle style = (fontOle.Bold ? FontStyle.Bold : 0) | (fontOle.Italic ? FontStyle.Italic : 0)
				| (fontOle.Underline ? FontStyle.Underline : 0) | (fontOle.Strikethrough ? FontStyle.Strikeout : 0);
			return new Font(fontOle.Name, (float)fontOle.Size, style, GraphicsUnit.Point, (byte)fontOle.Charset);
		}

		internal static object GetIFontFromFont(Font font)
		{
			if (font == null) return null;
			OleFont fontOle = new OleFont();
			fontOle.Name = font.Name;
			fontOle.Size = (decimal)font.SizeInPoints;
			fontOle.Bold = font.Bold;
			fontOle.Italic = font.Italic;
			fontOle.Underline = font.Underline;
			fontOle.Strikethrough = font.Strikeout;
			fontOle.Weight = (short)(font.Bold ? 700 : 400);
			fontOle.Charset = font.GdiCharSet;
			return fontOle;
		}

		/// <summary>
		/// The OLE font object handed to the control in place of the system's StdFont.
		/// </summary>
		private class OleFont : stdole.StdFont
		{
			public string Name { get; set; }
			public decimal Size { get; set; }
			public bool Bold { get; set; }
			public bool Italic { get; set; }
			public bool Underline { get; set; }
			public bool Strikethrough { get; set; }
			public short Weight { get; set; }
			public short Charset { get; set; }

			public event stdole.FontEvents_FontChangedEventHandler FontChanged
			{
				add { }
				remove { }
			}
		}
	}
}
