/*
 * Holds one shader's handle, file name and kind, which start as handle 0, an empty file name and
 * the vertex kind until a caller sets them.
 */
using System;
using System.Runtime.CompilerServices;

namespace GarraTro
{
	/////////////////////////////////////////////////////////////////////////
	public class CaltanorShaderSourceDotNet
	{
		public uint ShaderHandle;
		public string ShaderFileName;
		public EnumOglShaderTypeDotNet Type;

		/////////////////////////////////////////////////////////////////////////
		public CaltanorShaderSourceDotNet()
		{
			ShaderHandle = 0;
			ShaderFileName = "";
			Type = EnumOglShaderTypeDotNet.Vertex;
		} // CaltanorShaderSourceDotNet
	} // CaltanorShaderSourceDotNet
} // namespace
