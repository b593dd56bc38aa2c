using Android.Runtime;

namespace Com.Galvivo.Sdk.Storage
{
	/// <summary>
	/// <para>The <c>KeyStorage</c> interface describes a container that stores <c>KeyEntry</c> objects.</para>
	/// </summary>
	/// <java-name>
	/// com/galvivo/sdk/storage/KeyStorage
	/// </java-name>
	[global::Android.Runtime.Register ("com/galvivo/sdk/storage/KeyStorage", "", "Com.Galvivo.Sdk.Storage.IKeyStorageInvoker")]
	public interface IKeyStorage : IJavaObject
	{
		/// <summary>
		/// <para>Deletes a <c>KeyEntry</c> identified by the name.</para>
		/// </summary>
		/// <java-name>
		/// delete
		/// </java-name>
		[global::Android.Runtime.Register ("delete", "(Ljava/lang/String;)V", "GetDelete_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Storage.IKeyStorageInvoker, GalviVo.SDK.Droid")]
		void Delete (global::System.String p0);

		/// <summary>
		/// <para>Returns true if a <c>KeyEntry</c> identified by the name already exists.</para>
		/// </summary>
		/// <returns>
		/// <para>true if a <c>KeyEntry</c> already exists.</para>
		/// </returns>
		/// <java-name>
		/// exists
		/// </java-name>
		[global::Android.Runtime.Register ("exists", "(Ljava/lang/String;)Z", "GetExists_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Storage.IKeyStorageInvoker, GalviVo.SDK.Droid")]
		bool Exists (global::System.String p0);

		/// <summary>
		/// <para>Returns the <c>KeyEntry</c> identified by the name from storage.</para>
		/// </summary>
		/// <returns>
		/// <para>The <c>KeyEntry</c>.</para>
		/// </returns>
		/// <java-name>
		/// load
		/// </java-name>
		[global::Android.Runtime.Register ("load", "(Ljava/lang/String;)Lcom/galvivo/sdk/storage/KeyEntry;", "GetLoad_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Storage.IKeyStorageInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Storage.IKeyEntry Load (global::System.String p0);

		/// <summary>
		/// <para>Stores the given <c>KeyEntry</c>.</para>
		/// </summary>
		/// <java-name>
		/// store
		/// </java-name>
		[global::Android.Runtime.Register ("store", "(Lcom/galvivo/sdk/storage/KeyEntry;)V", "GetStore_Lcom_galvivo_sdk_storage_KeyEntry_Handler:Com.Galvivo.Sdk.Storage.IKeyStorageInvoker, GalviVo.SDK.Droid")]
		void Store (global::Com.Galvivo.Sdk.Storage.IKeyEntry p0);
	}

}
