/*
 * Managed counterparts of imaging types used when locking and loading bitmaps: lock modes, how a
 * locked buffer must be freed, interpolation choices, and the layout of locked pixel data.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace OpenGLES
{
    /// <summary>
    /// Describes the locking operation that occurs on a bitmap when the LockBits method is called.
    /// </summary>
    [FlagsAttribute]
    public enum ImageLockMode
    {
        /// <summary>Specifies that a portion of the bitmap is read from when locked.
        /// changes to that have no effect on the bitmap.</summary>
        ImageLockModeRead = 0x0001,
        /// <summary>Specifies that a portion of the bitmap is written to when locked.</summary>
        ImageLockModeWrite = 0x0002,
        /// <summary>Specifies that a portion of the bitmap is read from or written to when locked.</summary>
        ImageLockModeReadWrite = ImageLockModeRead | ImageLockModeWrite,
        /// <summary>Reserved.</summary>
        ImageLockModeUserInputBuf = 0x0004
    }

    public enum BufferDisposalFlag
    {
        /// Does not require a special disposal function.
        BufferDisposalFlagNone = 0,

        /// Data pointer was allocated with the GlobalAlloc function.
        BufferDisposalFlagGlobalFree,

        /// Data pointer was allocated with the CoTaskMemAlloc function.
        BufferDisposalFlagCoTaskMemFree,

        /// Data pointer was allocated with the MapViewOfFile function.
        BufferDisposalFlagUnmapView
    }

    /// <summary>
    /// Numbered by position from 0, so NearestNeighbor is 1 and Bicubic is 4; reordering the
    /// members changes these values.
    /// </summary>
    public enum InterpolationHint
    {
        InterpolationHintDefault = 0,
        InterpolationHintNearestNeighbor,
        InterpolationHintBilinear,
        InterpolationHintAveraging,
        InterpolationHintBicubic

    }

    /// <summary>
    /// Sequential layout matches the native block filled when a bitmap is locked: Stride is the
    /// byte distance between rows, negative for bottom-up images, and Scan0 points at the first
    /// row.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BitmapImageData
    {
        public uint Width;
        public uint Height;
        public int Stride;
        public PixelFormatID PixelFormat;
        public IntPtr Scan0;
        public IntPtr Reserved;
    }

    /// <summary>
    /// Groups a loaded bitmap's interface, its locked pixel data, its size and whether it has
    /// transparency; only Width and Height are visible outside this library.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BitmapLoadData
    {
        internal IBitmapImage Bitmap;
        internal BitmapImageData Data;
        public int Width;
        public int Height;
        internal bool IsTransparent;
    }
}
