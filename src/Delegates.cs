/*
 * Declares delegate types for predictive lookup, object selection, popup closing, focus changes
 * and text editing; a predictive handler gets the text, a count, and a callback that receives the
 * resulting list.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace RaldaNo.Controls
{
	public delegate void PredictiveCallBackDelegate(string text, IList list);
	public delegate void PredictiveHandlerDelegate(string text, int count, PredictiveCallBackDelegate callback);
    public delegate void ObjectSelectedDelegate(Object selectedObject);
    public delegate void PopupCloseDelegate();
    public delegate void FocusEnterDelegate();
    public delegate void FocusLeaveDelegate();
    public delegate void EditText(object sender, EventArgs e);
}
