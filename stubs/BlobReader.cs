// Stand-in for the reader of the program's hidden resource blob, which is not part of these sources.
// Every offset answers the blank value of its type; no value of the blob is reconstructed here.
namespace App
{
    internal static class BlobReader
    {
        internal static int ReadInt32(int offset)
        {
            return 0;
        }

        internal static float ReadSingle(int offset)
        {
            return 0f;
        }
    }

    internal static class BlobStringReader
    {
        internal static string ReadString(int offset)
        {
            return string.Empty;
        }
    }
}
