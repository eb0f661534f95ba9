/*
 * Native values for gradient fill direction and alpha blending; BlendFunction lays out the four
 * bytes of the native BLENDFUNCTION structure in order, blend operation first.
 */
namespace CALMENO
{
	enum FillDirection
	{
		LeftToRight = 0,
		TopToBottom = 1,
	}

	enum BlendOperation : byte
	{
		AC_SRC_OVER = 0x00,
	}

	enum BlendFlags : byte
	{
		Zero = 0x00,
	}

	enum SourceConstantAlpha : byte
	{
		Transparent = 0,
		Opaque = 255,
	}

	enum AlphaFormat : byte
	{
		AC_SRC_ALPHA = 0x01,
	}

	struct BlendFunction
	{
		public byte BlendOp;
		public byte BlendFlags;
		public byte SourceConstantAlpha;
		public byte AlphaFormat;
	}
}
