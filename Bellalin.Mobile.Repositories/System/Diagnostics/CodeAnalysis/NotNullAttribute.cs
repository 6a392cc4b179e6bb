/*
 * Internal nullable-analysis attribute that marks a parameter, property, field or return value as
 * not null; the compiler matches it by full name.
 */
using System;

namespace System.Diagnostics.CodeAnalysis
{
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
	internal sealed class NotNullAttribute : Attribute
	{
		public NotNullAttribute() { }
	}
}
