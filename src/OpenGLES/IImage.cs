/*
 * Declares the COM interface of the imaging library's image object, so managed code can read an
 * image's size and format, draw it into a device context or ask for a thumbnail. PreserveSig keeps
 * each method's native status code as the uint result.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace OpenGLES
{
    [Guid("327ABDA9-072B-11D3-9D7B-0000F81EF32E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    [ComVisible(true)]
    public interface IImage
    {
        [PreserveSig]
        uint GetPhysicalDimension(out Size size);

        [PreserveSig]
        uint GetImageInfo(out ImageInfo info);

        [PreserveSig]
        uint SetImageFlags(uint flags);

        [PreserveSig]
        uint Draw(IntPtr hdc, ref RECT dstRect, IntPtr srcRect);

        [PreserveSig]
        uint PushIntoSink();

        [PreserveSig]
        uint GetThumbnail(uint thumbWidth, uint thumbHeight, out IImage thumbImage);
    }
}
