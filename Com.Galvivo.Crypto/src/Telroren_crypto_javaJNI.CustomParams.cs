/*
 * Static bridge methods forward managed calls to static methods of the Java class bound here as
 * telroren_crypto_javaJNI. They are grouped by the TelrorenCustomParams, TelrorenDataSink,
 * TelrorenDataSource, TelrorenHash and TelrorenKeyPair types they take. Every method fills a
 * stack-allocated JniArgumentValue buffer in the order of its JNI descriptor. It then invokes the
 * Java method through _members.StaticMethods with a "name.descriptor" string. Byte arrays become
 * Java arrays before the call and are copied back and released in a finally block. Peer objects
 * travel as their Handle, or IntPtr.Zero for null, and are held with GC.KeepAlive until the call
 * returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Galvivo.Crypto {
public partial class Telroren_crypto_javaJNI : global::Java.Lang.Object {

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenCustomParams_removeInteger' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenCustomParams'] and parameter[3][@type='byte[]']]"
	[Register ("TelrorenCustomParams_removeInteger", "(JLcom/galvivo/crypto/TelrorenCustomParams;[B)V", "")]
	public static unsafe void TelrorenCustomParams_removeInteger (long p0, global::Com.Galvivo.Crypto.TelrorenCustomParams? p1, byte[]? p2)
	{
		// NewArray builds a Java byte[] holding a copy of p2's bytes. It runs before the try, so
		// native_p2 is always assigned by the time the finally block reads it.
		IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
		try {
			// There is one slot per parameter in the descriptor
			// "(JLcom/galvivo/crypto/TelrorenCustomParams;[B)V", which lists J, the L...; object
			// and [B, giving 3. Slot count and order must match that descriptor, or values reach
			// Java as the wrong JNI types.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// The ref local points straight into the stackalloc slot, so the assignment below
			// writes in place without a temporary copy. The buffer lives only for this method's
			// stack frame, which is long enough because the Java call finishes before the method
			// returns.
			ref var __arg_0 = ref __args [0];
			// p0 is a long, so it fills the J slot unchanged.
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			// A null p1 becomes a JNI null reference (IntPtr.Zero). Otherwise the peer's Handle,
			// the JNI reference to its Java object, is passed, so Java sees the same object the
			// managed peer wraps.
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			ref var __arg_2 = ref __args [2];
			// The slot carries the Java array made by NewArray, not the managed array. Java reads
			// and writes that copy, and p2 only sees the changes after the copy-back in the
			// finally block.
			__arg_2 = new JniArgumentValue (native_p2);
			// The string is the Java method name, a dot, then the same descriptor given to
			// Register. The member is resolved by this exact text, so a descriptor that disagrees
			// with the argument slots reaches the wrong method or none.
			_members.StaticMethods.InvokeVoidMethod ("TelrorenCustomParams_removeInteger.(JLcom/galvivo/crypto/TelrorenCustomParams;[B)V", __args);
		} finally {
			// The guard skips both the copy-back and the release when p2 is null, so a null input
			// gives no array work after the call.
			if (p2 != null) {
				// CopyArray writes the Java array's current contents back into p2. For example, if
				// Java sets element 0 to 7, p2[0] is 7 afterwards. It must come before
				// DeleteLocalRef, because the reference is no longer usable once deleted.
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				// Deleting the local reference frees its slot in the JNI local reference table
				// right away. Repeated calls from one long-running native frame would otherwise
				// keep adding entries until the table fills.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			// KeepAlive keeps p1 reachable until this point, after the Java call. Without it the
			// GC could collect the peer once its Handle was read, while Java was still using that
			// object.
			global::System.GC.KeepAlive (p1);
			// p2 is held the same way, so the managed array stays alive until the copy-back above
			// has finished.
			global::System.GC.KeepAlive (p2);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenCustomParams_removeString' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenCustomParams'] and parameter[3][@type='byte[]']]"
	[Register ("TelrorenCustomParams_removeString", "(JLcom/galvivo/crypto/TelrorenCustomParams;[B)V", "")]
	public static unsafe void TelrorenCustomParams_removeString (long p0, global::Com.Galvivo.Crypto.TelrorenCustomParams? p1, byte[]? p2)
	{
		// This mirrors TelrorenCustomParams_removeInteger step for step, and only the encoded
		// member string differs.
		IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			ref var __arg_2 = ref __args [2];
			__arg_2 = new JniArgumentValue (native_p2);
			// The descriptor here is identical to removeInteger's, so the method name in front of
			// the dot is the only thing that selects the other Java method.
			_members.StaticMethods.InvokeVoidMethod ("TelrorenCustomParams_removeString.(JLcom/galvivo/crypto/TelrorenCustomParams;[B)V", __args);
		} finally {
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			global::System.GC.KeepAlive (p1);
			global::System.GC.KeepAlive (p2);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenCustomParams_setData' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenCustomParams'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
	[Register ("TelrorenCustomParams_setData", "(JLcom/galvivo/crypto/TelrorenCustomParams;[B[B)V", "")]
	public static unsafe void TelrorenCustomParams_setData (long p0, global::Com.Galvivo.Crypto.TelrorenCustomParams? p1, byte[]? p2, byte[]? p3)
	{
		// Two arrays are converted in parameter order, p2 before p3, and both exist before the try
		// is entered.
		IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
		IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
		try {
			// There are four slots for J, L...;, [B and [B, matching the descriptor on the
			// Register attribute.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			ref var __arg_2 = ref __args [2];
			__arg_2 = new JniArgumentValue (native_p2);
			ref var __arg_3 = ref __args [3];
			__arg_3 = new JniArgumentValue (native_p3);
			// The call passes two distinct Java arrays, so Java can change either one
			// independently before both are copied back.
			_members.StaticMethods.InvokeVoidMethod ("TelrorenCustomParams_setData.(JLcom/galvivo/crypto/TelrorenCustomParams;[B[B)V", __args);
		} finally {
			// Each array has its own null check. For example, with p2 null and p3 holding two
			// bytes, only p3 is copied back and released.
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			// p3 gets the same copy-back and release as p2, after p2's, so changes Java made to
			// the second array also reach the caller.
			if (p3 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
			}
			// All three references stay alive until the copy-backs have run.
			global::System.GC.KeepAlive (p1);
			global::System.GC.KeepAlive (p2);
			global::System.GC.KeepAlive (p3);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenCustomParams_setInteger' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenCustomParams'] and parameter[3][@type='byte[]'] and parameter[4][@type='int']]"
	[Register ("TelrorenCustomParams_setInteger", "(JLcom/galvivo/crypto/TelrorenCustomParams;[BI)V", "")]
	public static unsafe void TelrorenCustomParams_setInteger (long p0, global::Com.Galvivo.Crypto.TelrorenCustomParams? p1, byte[]? p2, int p3)
	{
		// Only p2 needs conversion here. The int p3 goes across by value, so it needs no release
		// in the finally block.
		IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			ref var __arg_2 = ref __args [2];
			__arg_2 = new JniArgumentValue (native_p2);
			ref var __arg_3 = ref __args [3];
			__arg_3 = new JniArgumentValue (p3);
			// The descriptor ends in [BI, so the array must stay in slot 2 and the int in slot 3.
			_members.StaticMethods.InvokeVoidMethod ("TelrorenCustomParams_setInteger.(JLcom/galvivo/crypto/TelrorenCustomParams;[BI)V", __args);
		} finally {
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			global::System.GC.KeepAlive (p1);
			global::System.GC.KeepAlive (p2);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenCustomParams_setString' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenCustomParams'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
	[Register ("TelrorenCustomParams_setString", "(JLcom/galvivo/crypto/TelrorenCustomParams;[B[B)V", "")]
	public static unsafe void TelrorenCustomParams_setString (long p0, global::Com.Galvivo.Crypto.TelrorenCustomParams? p1, byte[]? p2, byte[]? p3)
	{
		// This has the same layout as TelrorenCustomParams_setData, two arrays after the long and
		// the peer, and only the encoded member string differs.
		IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
		IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			ref var __arg_2 = ref __args [2];
			__arg_2 = new JniArgumentValue (native_p2);
			ref var __arg_3 = ref __args [3];
			__arg_3 = new JniArgumentValue (native_p3);
			// Both arrays are passed as Java copies, so anything Java writes into them lands in p2
			// and p3 only through the copy-backs below.
			_members.StaticMethods.InvokeVoidMethod ("TelrorenCustomParams_setString.(JLcom/galvivo/crypto/TelrorenCustomParams;[B[B)V", __args);
		} finally {
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			// p3 is handled independently of p2, so a null in either position does not stop the
			// other array from being copied back and released.
			if (p3 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
			}
			global::System.GC.KeepAlive (p1);
			global::System.GC.KeepAlive (p2);
			global::System.GC.KeepAlive (p3);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenDataSink_change_ownership' and count(parameter)=3 and parameter[1][@type='com.galvivo.crypto.TelrorenDataSink'] and parameter[2][@type='long'] and parameter[3][@type='boolean']]"
	[Register ("TelrorenDataSink_change_ownership", "(Lcom/galvivo/crypto/TelrorenDataSink;JZ)V", "")]
	public static unsafe void TelrorenDataSink_change_ownership (global::Com.Galvivo.Crypto.TelrorenDataSink? p0, long p1, bool p2)
	{
		// With no array argument, the finally block only has to keep the peer alive, and nothing
		// needs releasing.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			ref var __arg_0 = ref __args [0];
			// In this method the peer comes first and the long second, the reverse of the methods
			// that take the long first, matching the descriptor (L...;JZ).
			__arg_0 = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue (p1);
			ref var __arg_2 = ref __args [2];
			// The bool becomes the Z slot.
			__arg_2 = new JniArgumentValue (p2);
			// This returns nothing, so the only effect seen here is the call itself, and p0 is
			// held until it returns.
			_members.StaticMethods.InvokeVoidMethod ("TelrorenDataSink_change_ownership.(Lcom/galvivo/crypto/TelrorenDataSink;JZ)V", __args);
		} finally {
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenDataSink_director_connect' and count(parameter)=4 and parameter[1][@type='com.galvivo.crypto.TelrorenDataSink'] and parameter[2][@type='long'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
	[Register ("TelrorenDataSink_director_connect", "(Lcom/galvivo/crypto/TelrorenDataSink;JZZ)V", "")]
	public static unsafe void TelrorenDataSink_director_connect (global::Com.Galvivo.Crypto.TelrorenDataSink? p0, long p1, bool p2, bool p3)
	{
		// This uses the same argument order as TelrorenDataSink_change_ownership plus a second
		// boolean, giving four slots for L...;, J, Z and Z. Swapping p2 and p3 would not be caught
		// at compile time, since both are bool.
		try {
			// There are four slots for L...;, J, Z and Z, in that order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue (p1);
			ref var __arg_2 = ref __args [2];
			__arg_2 = new JniArgumentValue (p2);
			ref var __arg_3 = ref __args [3];
			__arg_3 = new JniArgumentValue (p3);
			// Both booleans go across as separate Z values in parameter order.
			_members.StaticMethods.InvokeVoidMethod ("TelrorenDataSink_director_connect.(Lcom/galvivo/crypto/TelrorenDataSink;JZZ)V", __args);
		} finally {
			// p0 stays reachable until the Java call has returned.
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenDataSink_isGood' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenDataSink']]"
	[Register ("TelrorenDataSink_isGood", "(JLcom/galvivo/crypto/TelrorenDataSink;)Z", "")]
	public static unsafe bool TelrorenDataSink_isGood (long p0, global::Com.Galvivo.Crypto.TelrorenDataSink? p1)
	{
		// A try/finally is used even with no arrays, so KeepAlive on p1 runs after the call
		// whether it returns or throws.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// InvokeBooleanMethod returns the Java Z result as a bool. Returning from inside the
			// try still runs the finally block, but only after the value has been computed.
			var __ret = _members.StaticMethods.InvokeBooleanMethod ("TelrorenDataSink_isGood.(JLcom/galvivo/crypto/TelrorenDataSink;)Z", __args);
			return __ret;
		} finally {
			global::System.GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenDataSink_write' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenDataSink'] and parameter[3][@type='byte[]']]"
	[Register ("TelrorenDataSink_write", "(JLcom/galvivo/crypto/TelrorenDataSink;[B)V", "")]
	public static unsafe void TelrorenDataSink_write (long p0, global::Com.Galvivo.Crypto.TelrorenDataSink? p1, byte[]? p2)
	{
		// p2 is converted to a Java array for the [B slot, the same way as in the
		// TelrorenCustomParams methods.
		IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			ref var __arg_2 = ref __args [2];
			__arg_2 = new JniArgumentValue (native_p2);
			// The data goes across as a Java copy, and any changes Java makes to that copy are
			// written back into p2 in the finally block.
			_members.StaticMethods.InvokeVoidMethod ("TelrorenDataSink_write.(JLcom/galvivo/crypto/TelrorenDataSink;[B)V", __args);
		} finally {
			// A null p2 skips the copy-back and the release.
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			global::System.GC.KeepAlive (p1);
			global::System.GC.KeepAlive (p2);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenDataSource_change_ownership' and count(parameter)=3 and parameter[1][@type='com.galvivo.crypto.TelrorenDataSource'] and parameter[2][@type='long'] and parameter[3][@type='boolean']]"
	[Register ("TelrorenDataSource_change_ownership", "(Lcom/galvivo/crypto/TelrorenDataSource;JZ)V", "")]
	public static unsafe void TelrorenDataSource_change_ownership (global::Com.Galvivo.Crypto.TelrorenDataSource? p0, long p1, bool p2)
	{
		// This has the same pattern as TelrorenDataSink_change_ownership, with the source peer
		// type in the L slot.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			ref var __arg_0 = ref __args [0];
			// Null maps to IntPtr.Zero. Otherwise the source peer's Handle is passed.
			__arg_0 = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue (p1);
			ref var __arg_2 = ref __args [2];
			__arg_2 = new JniArgumentValue (p2);
			// The descriptor names TelrorenDataSource, so a sink peer in this slot would not match
			// the declared Java type.
			_members.StaticMethods.InvokeVoidMethod ("TelrorenDataSource_change_ownership.(Lcom/galvivo/crypto/TelrorenDataSource;JZ)V", __args);
		} finally {
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenDataSource_director_connect' and count(parameter)=4 and parameter[1][@type='com.galvivo.crypto.TelrorenDataSource'] and parameter[2][@type='long'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean']]"
	[Register ("TelrorenDataSource_director_connect", "(Lcom/galvivo/crypto/TelrorenDataSource;JZZ)V", "")]
	public static unsafe void TelrorenDataSource_director_connect (global::Com.Galvivo.Crypto.TelrorenDataSource? p0, long p1, bool p2, bool p3)
	{
		// There are four slots, object first, then J, Z and Z, the same as the sink's
		// director_connect.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue (p1);
			ref var __arg_2 = ref __args [2];
			__arg_2 = new JniArgumentValue (p2);
			ref var __arg_3 = ref __args [3];
			__arg_3 = new JniArgumentValue (p3);
			// p2 and p3 reach Java in that order as the two Z arguments.
			_members.StaticMethods.InvokeVoidMethod ("TelrorenDataSource_director_connect.(Lcom/galvivo/crypto/TelrorenDataSource;JZZ)V", __args);
		} finally {
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenDataSource_hasData' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenDataSource']]"
	[Register ("TelrorenDataSource_hasData", "(JLcom/galvivo/crypto/TelrorenDataSource;)Z", "")]
	public static unsafe bool TelrorenDataSource_hasData (long p0, global::Com.Galvivo.Crypto.TelrorenDataSource? p1)
	{
		// Two slots are used, the long then the source peer, and there are no arrays to clean up.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// This is the same shape as TelrorenDataSink_isGood: a Z result, with p1 kept alive
			// until it is read.
			var __ret = _members.StaticMethods.InvokeBooleanMethod ("TelrorenDataSource_hasData.(JLcom/galvivo/crypto/TelrorenDataSource;)Z", __args);
			return __ret;
		} finally {
			global::System.GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenDataSource_read' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenDataSource']]"
	[Register ("TelrorenDataSource_read", "(JLcom/galvivo/crypto/TelrorenDataSource;)[B", "")]
	public static unsafe byte[]? TelrorenDataSource_read (long p0, global::Com.Galvivo.Crypto.TelrorenDataSource? p1)
	{
		// There is no array input here. The Java array comes back as the result.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// InvokeObjectMethod returns a JNI local reference to the Java byte[] result.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenDataSource_read.(JLcom/galvivo/crypto/TelrorenDataSource;)[B", __args);
			// GetArray copies the Java array into a new managed byte[]. With TransferLocalRef it
			// also takes over the local reference, which is why the finally block has no
			// DeleteLocalRef for __rm.
			var __retval = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __retval;
		} finally {
			// Only p1 needs holding, since the result already belongs to managed code.
			global::System.GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenHash_SWIGUpcast' and count(parameter)=1 and parameter[1][@type='long']]"
	[Register ("TelrorenHash_SWIGUpcast", "(J)J", "")]
	public static unsafe long TelrorenHash_SWIGUpcast (long p0)
	{
		// There is no try/finally because the only argument is a long and the result is a long.
		// There is no peer to keep alive and no array to release.
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		ref var __arg_0 = ref __args [0];
		__arg_0 = new JniArgumentValue (p0);
		// InvokeInt64Method returns the J result as a long, unchanged.
		var __ret = _members.StaticMethods.InvokeInt64Method ("TelrorenHash_SWIGUpcast.(J)J", __args);
		return __ret;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenHash_finish' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenHash']]"
	[Register ("TelrorenHash_finish", "(JLcom/galvivo/crypto/TelrorenHash;)[B", "")]
	public static unsafe byte[]? TelrorenHash_finish (long p0, global::Com.Galvivo.Crypto.TelrorenHash? p1)
	{
		// Two slots are used, the long then the hash peer. The array result is handled by
		// GetArray, so the finally block only keeps p1 alive.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The local reference for the returned Java array is released by GetArray on the next
			// line, through TransferLocalRef.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenHash_finish.(JLcom/galvivo/crypto/TelrorenHash;)[B", __args);
			// A new managed array is built from the Java result, so later use of it does not go
			// through JNI.
			var __retval = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __retval;
		} finally {
			global::System.GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenHash_hash' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenHash'] and parameter[3][@type='byte[]']]"
	[Register ("TelrorenHash_hash", "(JLcom/galvivo/crypto/TelrorenHash;[B)[B", "")]
	public static unsafe byte[]? TelrorenHash_hash (long p0, global::Com.Galvivo.Crypto.TelrorenHash? p1, byte[]? p2)
	{
		// Two Java arrays are in play: the input copy made here, released in the finally block,
		// and the result, owned by GetArray through TransferLocalRef.
		IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			ref var __arg_2 = ref __args [2];
			__arg_2 = new JniArgumentValue (native_p2);
			// The result reference and native_p2 are separate, so releasing native_p2 later does
			// not affect the converted result.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenHash_hash.(JLcom/galvivo/crypto/TelrorenHash;[B)[B", __args);
			// The result is converted before the finally block runs, so it is already a managed
			// array when native_p2 is copied back and deleted.
			var __retval = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __retval;
		} finally {
			// The input array is copied back even though a result is returned, so changes Java
			// made to it also reach p2.
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			global::System.GC.KeepAlive (p1);
			global::System.GC.KeepAlive (p2);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenHash_hmac' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenHash'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
	[Register ("TelrorenHash_hmac", "(JLcom/galvivo/crypto/TelrorenHash;[B[B)[B", "")]
	public static unsafe byte[]? TelrorenHash_hmac (long p0, global::Com.Galvivo.Crypto.TelrorenHash? p1, byte[]? p2, byte[]? p3)
	{
		// Both byte arrays are converted before the try, p2 first, matching their slot order.
		IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
		IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			ref var __arg_2 = ref __args [2];
			__arg_2 = new JniArgumentValue (native_p2);
			ref var __arg_3 = ref __args [3];
			__arg_3 = new JniArgumentValue (native_p3);
			// The arguments go across in descriptor order: J, L...;, [B, [B. The same rule as in
			// TelrorenCustomParams_setData applies, so reordering p2 and p3 changes which bytes play
			// which role on the Java side.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenHash_hmac.(JLcom/galvivo/crypto/TelrorenHash;[B[B)[B", __args);
			// The conversion takes ownership of the result reference, and the two input references
			// are released separately below.
			var __retval = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __retval;
		} finally {
			// p2 and p3 each have their own null check. For example, a null p3 still lets p2 be
			// copied back and released.
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
			}
			// All three references stay reachable until after both copy-backs.
			global::System.GC.KeepAlive (p1);
			global::System.GC.KeepAlive (p2);
			global::System.GC.KeepAlive (p3);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenHash_hmacFinish' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenHash']]"
	[Register ("TelrorenHash_hmacFinish", "(JLcom/galvivo/crypto/TelrorenHash;)[B", "")]
	public static unsafe byte[]? TelrorenHash_hmacFinish (long p0, global::Com.Galvivo.Crypto.TelrorenHash? p1)
	{
		// There are no array inputs, so the finally block only keeps p1 alive.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The result is released through TransferLocalRef, the same way as in
			// TelrorenHash_finish.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenHash_hmacFinish.(JLcom/galvivo/crypto/TelrorenHash;)[B", __args);
			var __retval = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __retval;
		} finally {
			global::System.GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenHash_hmacReset' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenHash']]"
	[Register ("TelrorenHash_hmacReset", "(JLcom/galvivo/crypto/TelrorenHash;)V", "")]
	public static unsafe void TelrorenHash_hmacReset (long p0, global::Com.Galvivo.Crypto.TelrorenHash? p1)
	{
		// This sends two slots and takes no result, so KeepAlive on p1 is the only cleanup.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// InvokeVoidMethod is used because the descriptor ends in V.
			_members.StaticMethods.InvokeVoidMethod ("TelrorenHash_hmacReset.(JLcom/galvivo/crypto/TelrorenHash;)V", __args);
		} finally {
			global::System.GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenHash_hmacStart' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenHash'] and parameter[3][@type='byte[]']]"
	[Register ("TelrorenHash_hmacStart", "(JLcom/galvivo/crypto/TelrorenHash;[B)V", "")]
	public static unsafe void TelrorenHash_hmacStart (long p0, global::Com.Galvivo.Crypto.TelrorenHash? p1, byte[]? p2)
	{
		// This method and TelrorenHash_hmacUpdate and TelrorenHash_update below all share one shape:
		// one array in, nothing out. The only cleanup is the copy-back and release of p2.
		IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
		// native_p2 was created before the try, so the finally block can always copy it back and
		// release it.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			ref var __arg_2 = ref __args [2];
			__arg_2 = new JniArgumentValue (native_p2);
			// p2 goes across as a Java copy, and any change Java makes is written back after the
			// call.
			_members.StaticMethods.InvokeVoidMethod ("TelrorenHash_hmacStart.(JLcom/galvivo/crypto/TelrorenHash;[B)V", __args);
		} finally {
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			global::System.GC.KeepAlive (p1);
			global::System.GC.KeepAlive (p2);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenHash_hmacUpdate' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenHash'] and parameter[3][@type='byte[]']]"
	[Register ("TelrorenHash_hmacUpdate", "(JLcom/galvivo/crypto/TelrorenHash;[B)V", "")]
	public static unsafe void TelrorenHash_hmacUpdate (long p0, global::Com.Galvivo.Crypto.TelrorenHash? p1, byte[]? p2)
	{
		// p2 is converted for the [B slot, as in TelrorenHash_hmacStart.
		IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			ref var __arg_2 = ref __args [2];
			__arg_2 = new JniArgumentValue (native_p2);
			// This has the same slot layout as hmacStart. Only the encoded member string decides
			// which Java method runs.
			_members.StaticMethods.InvokeVoidMethod ("TelrorenHash_hmacUpdate.(JLcom/galvivo/crypto/TelrorenHash;[B)V", __args);
		} finally {
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			global::System.GC.KeepAlive (p1);
			global::System.GC.KeepAlive (p2);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenHash_name' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenHash']]"
	[Register ("TelrorenHash_name", "(JLcom/galvivo/crypto/TelrorenHash;)Ljava/lang/String;", "")]
	public static unsafe string? TelrorenHash_name (long p0, global::Com.Galvivo.Crypto.TelrorenHash? p1)
	{
		// The result is a Java String, not an array, so there is nothing to copy back.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// InvokeObjectMethod returns a local reference to the java.lang.String.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenHash_name.(JLcom/galvivo/crypto/TelrorenHash;)Ljava/lang/String;", __args);
			// GetString builds a managed string from the Java string. With TransferLocalRef it
			// takes over and releases the local reference.
			var __retval = global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			return __retval;
		} finally {
			global::System.GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenHash_start' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenHash']]"
	[Register ("TelrorenHash_start", "(JLcom/galvivo/crypto/TelrorenHash;)V", "")]
	public static unsafe void TelrorenHash_start (long p0, global::Com.Galvivo.Crypto.TelrorenHash? p1)
	{
		// Two slots are sent and nothing is returned, so p1 only has to be held until the call
		// returns.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.StaticMethods.InvokeVoidMethod ("TelrorenHash_start.(JLcom/galvivo/crypto/TelrorenHash;)V", __args);
		} finally {
			global::System.GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenHash_type' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenHash']]"
	[Register ("TelrorenHash_type", "(JLcom/galvivo/crypto/TelrorenHash;)I", "")]
	public static unsafe int TelrorenHash_type (long p0, global::Com.Galvivo.Crypto.TelrorenHash? p1)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			var __ret = _members.StaticMethods.InvokeInt32Method ("TelrorenHash_type.(JLcom/galvivo/crypto/TelrorenHash;)I", __args);
			return __ret;
		} finally {
			global::System.GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenHash_update' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='com.galvivo.crypto.TelrorenHash'] and parameter[3][@type='byte[]']]"
	[Register ("TelrorenHash_update", "(JLcom/galvivo/crypto/TelrorenHash;[B)V", "")]
	public static unsafe void TelrorenHash_update (long p0, global::Com.Galvivo.Crypto.TelrorenHash? p1, byte[]? p2)
	{
		// p2 is converted for the [B slot, the same way as in hmacUpdate.
		IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			ref var __arg_2 = ref __args [2];
			__arg_2 = new JniArgumentValue (native_p2);
			// The descriptor matches hmacUpdate's. Only the method name before the dot differs.
			_members.StaticMethods.InvokeVoidMethod ("TelrorenHash_update.(JLcom/galvivo/crypto/TelrorenHash;[B)V", __args);
		} finally {
			// A null p2 skips the copy-back and the release.
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			global::System.GC.KeepAlive (p1);
			global::System.GC.KeepAlive (p2);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenKeyPair_checkPrivateKeyPassword' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
	[Register ("TelrorenKeyPair_checkPrivateKeyPassword", "([B[B)Z", "")]
	public static unsafe bool TelrorenKeyPair_checkPrivateKeyPassword (byte[]? p0, byte[]? p1)
	{
		// There is no long and no peer here. Both arguments are byte arrays, converted p0 first.
		IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			ref var __arg_0 = ref __args [0];
			// Slot 0 carries p0's Java copy. The first [B in the descriptor maps to p0.
			__arg_0 = new JniArgumentValue (native_p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue (native_p1);
			// The Z result is returned as a bool after both arrays have been read on the Java
			// side.
			var __ret = _members.StaticMethods.InvokeBooleanMethod ("TelrorenKeyPair_checkPrivateKeyPassword.([B[B)Z", __args);
			return __ret;
		} finally {
			// The copy-back runs even though only a bool is returned, so p0 holds whatever Java
			// left in its copy.
			if (p0 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
			// p1 is handled separately. For example, a null p0 with a non-null p1 still copies
			// back and releases p1.
			if (p1 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
			// Both managed arrays stay reachable until their copy-backs are done.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenKeyPair_decryptPrivateKey' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
	[Register ("TelrorenKeyPair_decryptPrivateKey", "([B[B)[B", "")]
	public static unsafe byte[]? TelrorenKeyPair_decryptPrivateKey (byte[]? p0, byte[]? p1)
	{
		// Two array inputs are converted in order. The result is a third, separate Java array.
		IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (native_p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue (native_p1);
			// The two inputs fill slots 0 and 1 in parameter order, as the ([B[B) part of the
			// descriptor requires.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenKeyPair_decryptPrivateKey.([B[B)[B", __args);
			// GetArray takes over the result's local reference. The input references are released
			// in the finally block.
			var __retval = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __retval;
		} finally {
			// p0's Java copy is written back into p0 and then released.
			if (p0 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
			// p1 gets the same treatment, independently of p0.
			if (p1 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.galvivo.crypto']/class[@name='telroren_crypto_javaJNI']/method[@name='TelrorenKeyPair_encryptPrivateKey' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
	[Register ("TelrorenKeyPair_encryptPrivateKey", "([B[B)[B", "")]
	public static unsafe byte[]? TelrorenKeyPair_encryptPrivateKey (byte[]? p0, byte[]? p1)
	{
		// This has the same layout as TelrorenKeyPair_decryptPrivateKey: two arrays in as [B [B and
		// a new array out. Both inputs are copied back and released even when the call throws.
		IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
		// p1 is converted second, so it fills slot 1.
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			ref var __arg_0 = ref __args [0];
			__arg_0 = new JniArgumentValue (native_p0);
			ref var __arg_1 = ref __args [1];
			__arg_1 = new JniArgumentValue (native_p1);
			// The swap in slot order from decryptPrivateKey would go unnoticed by the compiler,
			// since both slots are byte arrays.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("TelrorenKeyPair_encryptPrivateKey.([B[B)[B", __args);
			// The new managed array is built from the Java result before the input references are
			// released.
			var __retval = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __retval;
		} finally {
			if (p0 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p1 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
			// Both inputs stay alive through the copy-backs above.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p1);
		}
	}
}
}
