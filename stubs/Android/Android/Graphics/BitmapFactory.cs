// Stand-in for Mono.Android's Android.Graphics.BitmapFactory: decodes PNG data into a Bitmap of the width and
// height that the image's header gives (no pixels are kept, for nothing is drawn here); data it cannot decode
// gives null, as on Android.
namespace Android.Graphics
{
    public class BitmapFactory : Java.Lang.Object
    {
        static readonly byte[] PngSignature = { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A };

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            // the signature, then the IHDR chunk: its length, "IHDR", the width and the height (big-endian)
            if (data == null || offset < 0 || length < 24 || offset + length > data.Length) return null;
            for (var i = 0; i < PngSignature.Length; i++)
                if (data[offset + i] != PngSignature[i]) return null;
            if (data[offset + 12] != 'I' || data[offset + 13] != 'H' || data[offset + 14] != 'D' || data[offset + 15] != 'R') return null;
            var width = ReadInt32(data, offset + 16);
            var height = ReadInt32(data, offset + 20);
            return width > 0 && height > 0 ? new Bitmap(width, height) : null;
        }

        static int ReadInt32(byte[] data, int at) => data[at] << 24 | data[at + 1] << 16 | data[at + 2] << 8 | data[at + 3];
    }
}
