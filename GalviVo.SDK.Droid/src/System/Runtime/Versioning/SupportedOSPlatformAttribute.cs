/*
 * Declares an internal platform-support attribute whose constructor discards the platform name, so
 * it carries no data.
 */
using System;

namespace System.Runtime.Versioning {
	/// <summary>
	/// Uses of the attribute are dropped at compile time unless the symbol NEVER is defined.
	/// </summary>
	[System.Diagnostics.Conditional ("NEVER")]
	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event, AllowMultiple = true, Inherited = false)]
	internal sealed class SupportedOSPlatformAttribute : Attribute {
		public SupportedOSPlatformAttribute (string platformName) { }
	}
}
