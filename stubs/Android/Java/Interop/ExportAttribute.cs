// Stands in for Java.Interop.ExportAttribute of Mono.Android: marks a managed method that Java code (here a
// web view's JavaScript bridge) calls by name.
using System;

namespace Java.Interop
{
	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Constructor)]
	public sealed class ExportAttribute : Attribute
	{
	}
}
