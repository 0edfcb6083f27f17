// Stands in for the Android host runtime: the java.lang and java.io exceptions app code catches
// or the stand-in throws.
using System;

namespace Java.Lang
{
	public class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
	}

	public class RuntimeException : Exception
	{
		public RuntimeException (string message) : base (message) { }
	}

	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException (string message) : base (message) { }
	}

	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException (string message) : base (message) { }
	}

	public class NoSuchFieldException : Exception
	{
		public NoSuchFieldException (string message) : base (message) { }
	}
}

namespace Java.IO
{
	public class IOException : Java.Lang.Exception
	{
		public IOException (string message) : base (message) { }
	}
}
