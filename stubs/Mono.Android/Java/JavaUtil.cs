// Stands in for the Android host runtime: java.io, java.util and java.text types that bindings name.
using System;
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/Closeable", "", "Java.IO.ICloseableInvoker")]
	public partial interface ICloseable : IJavaObject
	{
	}

	[Register ("java/io/Serializable", "", "")]
	public partial interface ISerializable : IJavaObject
	{
	}

	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public partial class File : Java.Lang.Object
	{
		/// <summary>
		/// java.io.File gets only the handle constructor here; Java's public constructors and
		/// methods are absent, so a File can only wrap a handle that already exists.
		/// </summary>
		protected File (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Java.Util
{
	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public partial class Date : Java.Lang.Object
	{
		protected Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Java.Util.Concurrent
{
	[Register ("java/util/concurrent/Executor", "", "")]
	public partial interface IExecutor : IJavaObject
	{
	}
}

namespace Javax.Net.Ssl
{
	[Register ("javax/net/ssl/X509TrustManager", "", "")]
	public partial interface IX509TrustManager : IJavaObject
	{
	}

	[Register ("javax/net/ssl/SSLSocketFactory", DoNotGenerateAcw = true)]
	public abstract partial class SSLSocketFactory : Java.Lang.Object
	{
		protected SSLSocketFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Java.Text
{
	[Register ("java/text/DateFormat", DoNotGenerateAcw = true)]
	public abstract partial class DateFormat : Java.Lang.Object
	{
		protected DateFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Java.Lang.Reflect
{
	[Register ("java/lang/reflect/Method", DoNotGenerateAcw = true)]
	public sealed partial class Method : Java.Lang.Object
	{
		internal Method (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("java/lang/reflect/Field", DoNotGenerateAcw = true)]
	public sealed partial class Field : Java.Lang.Object
	{
		internal Field (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Java.Security
{
	[Register ("java/security/PublicKey", "", "")]
	public partial interface IPublicKey : IJavaObject
	{
	}
}

namespace Java.Nio.Charset
{
	[Register ("java/nio/charset/Charset", DoNotGenerateAcw = true)]
	public abstract partial class Charset : Java.Lang.Object
	{
		protected Charset (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Database.Sqlite
{
	[Register ("android/database/sqlite/SQLiteDatabase", DoNotGenerateAcw = true)]
	public sealed partial class SQLiteDatabase : Java.Lang.Object
	{
		internal SQLiteDatabase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
