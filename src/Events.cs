/*
 * Event argument types that each carry one read-only value set by their constructor: a long id, a
 * bool, an error string or an int index. TextEventArgs carries no value.
 */
using System;

namespace RaldaNo.Controls
{
	public class TextEventArgs : EventArgs { public TextEventArgs() { } }
	public class IntValueEventArgs : EventArgs 
	{ 
		public long Id { get; }

		public IntValueEventArgs(long value) 
		{ 
			Id = value; 
		} 
	}
	
	public class BoolValueEventArgs : EventArgs 
	{ 
		public bool IsTrue { get; }

		public BoolValueEventArgs(bool value)
		{ 
			IsTrue = value; 
		}
	}

	public class ErrorEventArgs : EventArgs
	{ 
		public string Error { get; }

		public ErrorEventArgs(string value) 
		{ 
			Error = value; 
		} 
	}

	public class IndexEventArgs : EventArgs { public int Ind { get; }

		public IndexEventArgs( int value) 
		{ 
			Ind = value; 
		} 
	}
}
