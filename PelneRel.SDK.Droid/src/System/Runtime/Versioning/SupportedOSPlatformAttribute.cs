/*
 * Supplies a local SupportedOSPlatformAttribute for the platform marks used in this assembly.
 */
namespace System.Runtime.Versioning {

	/// <summary>
	/// Conditional("NEVER") on an attribute class makes the compiler keep an application of it only
	/// where a NEVER symbol is defined. The android21.0 and android24.0 marks therefore bind here
	/// but stay out of metadata.
	/// </summary>
	[System.Diagnostics.Conditional ("NEVER")]
	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event, AllowMultiple = true, Inherited = false)]
	internal sealed class SupportedOSPlatformAttribute : Attribute {

		/// <summary>
		/// The platform name is accepted and discarded; the attribute holds no state.
		/// </summary>
		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}
}
