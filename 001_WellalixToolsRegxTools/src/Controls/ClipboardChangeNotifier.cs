using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Wellalix.Tools.RegxTools.Controls
{
	/// <summary>
	/// Hooks an existing form's window into the clipboard viewer chain and raises ClipboardChanged
	/// on each WM_DRAWCLIPBOARD. It keeps no reference to the form, so the form's event handlers
	/// keep it alive.
	/// </summary>
	public class ClipboardChangeNotifier : NativeWindow
	{
		[DllImport("User32.dll", CharSet = CharSet.Auto)]
		//Makes the specified window become part of the clipboard viewer chain.
		public static extern IntPtr SetClipboardViewer(IntPtr hWnd);
		[DllImport("User32.dll", CharSet = CharSet.Auto)]
		//Removes a specified window from the chain of clipboard viewers.
		public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);
		[DllImport("user32.dll", CharSet=CharSet.Auto)]
		//SendMessage is used to pass clipboard chain messages on to the next viewer.
		public static extern int SendMessage(IntPtr hwnd , int wMsg , IntPtr wParam , IntPtr lParam);
		private IntPtr _nextClipboardViewer;
		//Declare an EventHandler object which will be raised when the form receives
		//a WM_DRAWCLIPBOARD message.
		public event EventHandler ClipboardChanged;

		/// <summary>
		/// The constructor takes a form as an argument. We bind to the form's HandleCreated
		/// event so when it is fully created we can perform our PInvoke magic. We also bind
		/// to the form's HandleDestroyed event so we can clean up our hook into the chain when
		/// we're done.
		/// </summary>
		/// <param name="form">The form to create a ClipboardChangeNotifier for</param>
		public ClipboardChangeNotifier(Form form)
		{
			// Hooking on HandleCreated means a form whose handle is recreated joins the chain
			// again with its new handle.
			form.HandleCreated += new EventHandler(form_HandleCreated);
			form.HandleDestroyed += new EventHandler(form_HandleDestroyed);
		}

		private void form_HandleCreated(object sender, EventArgs e)
		{
			//Let's get the handle of the form. We can use this handle for our P/Invoke calls
			//since Windows treats forms and controls as just special types of windows
			IntPtr handle = ((Form)sender).Handle;

			//Attach to the form's window so that its messages pass through WndProc.
			this.AssignHandle(handle);

			//Each time a window becomes part of the chain, it must pass on relevant
			//messages to the next window in the chain, which the clipboard viewer
			//gets the next window in the chain from the return value of the
			//SetClipboardViewer function. The viewer must save the return value
			//and then look for incoming WM_CHANGECBCHAIN messages. If the wParam
			//parameter of an incoming message is the same as the handle in the next
			//parameter, the viewer must update its copy of the next window handle
			//to the lParam parameter and pass the message to the next handle, if any.
			//If wParam and Next do not match, the message should be passed to the next window,
			//if any. More details can be found at:
			//http://msdn.microsoft.com/library/en-us/winui/winui/windowsuserinterface/dataexchange/clipboard/aboutclipboard.asp
			//(the Clipboard Chains heading).
			_nextClipboardViewer = (IntPtr) SetClipboardViewer((IntPtr)handle);
		}

		/// <summary>
		/// The method called when the form is destroyed, it's a good idea to remove our
		/// hook into the clipboard chain to prevent problems when the application is
		/// done.
		/// </summary>
		/// <param name="sender">The object which sent the notification</param>
		/// <param name="e">The arguments of the event, unused here</param>
		private void form_HandleDestroyed(object sender, EventArgs e)
		{
			//Remove the window being destroyed from the Clipboard hook. This way Windows can maintain
			//the proper chain.
			ChangeClipboardChain(this.Handle, _nextClipboardViewer);
			//Release our handle from the form which is currently being destroyed.
			this.ReleaseHandle();
		}

		/// <summary>
		/// This is our worker method which raises the events.
		/// </summary>
		protected void OnClipboardChanged()
		{
			if (ClipboardChanged != null)
			{
				// raise an event since the contents of the clipboard did change
				ClipboardChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// This is the method which receives the window messages of the attached form
		/// and raises the events for the clipboard messages.
		/// </summary>
		/// <param name="m">A windows message</param>
		protected override void WndProc(ref Message m)
		{

			// These are the Win32 values 0x030D and 0x0308.
			const int WM_CHANGECBCHAIN	= 781;
			const int WM_DRAWCLIPBOARD	= 776;

			switch(m.Msg) 
			{
				case WM_DRAWCLIPBOARD: 
				{
					//Windows sends this message when the contents of the Clipboard change.
					//The message is passed on with SendMessage to the next member of the chain
					//so that the clipboard viewers are updated in the order that
					//they are in the clipboard chain.
					OnClipboardChanged();
					// The message must go on to the next viewer even after our handlers run, or
					// every viewer later in the chain stops being told of changes.
					SendMessage(_nextClipboardViewer,m.Msg,m.WParam,m.LParam);
				}
					break;
				case WM_CHANGECBCHAIN: 
				{
					//When a clipboard viewer window receives the WM_CHANGECBCHAIN message,
					//it should call the SendMessage function to pass the message to the
					//next window in the chain, unless the next window is the window
					//being removed. In this case, the clipboard viewer should save
					//the handle specified by the lParam parameter as the next window in the
					//chain.
					//wParam is the Handle to the window being removed from
					//the clipboard chain
					//lParam is the Handle to the next window in the chain
					//following the window being removed.

					if(m.WParam==_nextClipboardViewer)
						//If wParam is the next clipboard viewer then it
						//is being removed so update pointer to the next
						//window in the clipboard chain
						_nextClipboardViewer=m.LParam;
					else
						SendMessage(_nextClipboardViewer,m.Msg,m.WParam,m.LParam);
				}
					break;
				// Only the two clipboard messages are kept from the form; every other message
				// takes the normal path.
				default: 
				{
					//Let the form do its default messsage processing 
					base.WndProc(ref m);
				}
					break;				
			}
		
		}
				
	}
}
