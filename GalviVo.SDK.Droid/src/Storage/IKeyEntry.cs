/*
 * Binds a Java key entry that carries a name, a String-to-String metadata map and a byte array
 * value. Its getters and setters are mapped to Java methods through IKeyEntryInvoker.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Sdk.Storage {
	/// <summary>
	/// Binds the Java interface com/galvivo/sdk/storage/KeyEntry through IKeyEntryInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/storage/KeyEntry", "", "Com.Galvivo.Sdk.Storage.IKeyEntryInvoker")]
	public interface IKeyEntry : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		#region "Created by ApiSynchronizer.GenerateProperties"
		/// <summary>
		/// Only getMetadata is registered, so the property has no setter; the java/util/Map comes
		/// back as IDictionary&lt;string, string&gt;.
		/// </summary>
		global::System.Collections.Generic.IDictionary<string, string> Metadata
		{
			[global::Android.Runtime.Register("getMetadata", "()Ljava/util/Map;", "GetGetMetadataHandler:Com.Galvivo.Sdk.Storage.IKeyEntryInvoker, GalviVo.SDK.Droid")] get;
		}

		/// <summary>
		/// Unlike Metadata, Name has both getName and setName registered, so it is read-write.
		/// </summary>
		string Name
		{
			[global::Android.Runtime.Register("getName", "()Ljava/lang/String;", "GetGetNameHandler:Com.Galvivo.Sdk.Storage.IKeyEntryInvoker, GalviVo.SDK.Droid")] get;
			[global::Android.Runtime.Register("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Storage.IKeyEntryInvoker, GalviVo.SDK.Droid")] set;
		}

		#endregion

		/// <summary>
		/// The value is a pair of methods rather than a property; ()[B means no arguments and a
		/// Java byte array result.
		/// </summary>
		[global::Android.Runtime.Register ("getValue", "()[B", "GetGetValueHandler:Com.Galvivo.Sdk.Storage.IKeyEntryInvoker, GalviVo.SDK.Droid")]
		byte[] GetValue ();


		[global::Android.Runtime.Register ("setValue", "([B)V", "GetSetValue_arrayBHandler:Com.Galvivo.Sdk.Storage.IKeyEntryInvoker, GalviVo.SDK.Droid")]
		void SetValue (byte[] p0);

	}
}
