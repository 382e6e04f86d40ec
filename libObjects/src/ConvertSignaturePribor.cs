/*
 * Maps a four-byte panel signature to a display name by comparing all four bytes against a fixed
 * set. Any other length, or an unmatched signature, yields an empty string.
 */
namespace libObjects
{
    public static class ConvertSignaturePribor
    {
        public static string ConvertSignatureToNamePribor(byte[] bSignature)
        {
            // A wrong length returns "" instead of throwing; a null array throws
            // NullReferenceException here.
            if (bSignature.Length != 4)
            {
                return "";
            }

            // Every check requires bytes 2 and 3 to be zero, so a signature that differs only
            // there is treated as unknown.
            if ((bSignature[0] == 0x67) && (bSignature[1] == 0x83) && (bSignature[2] == 0) && (bSignature[3] == 0))
            {
                return "Гранит 3";
            }

            if ((bSignature[0] == 0x67) && (bSignature[1] == 0x85) && (bSignature[2] == 0) && (bSignature[3] == 0))
            {
                return "Гранит 5";
            }

            if ((bSignature[0] == 0x67) && (bSignature[1] == 0x88) && (bSignature[2] == 0) && (bSignature[3] == 0))
            {
                return "Гранит 8";
            }

            if ((bSignature[0] == 0x67) && (bSignature[1] == 0x8C) && (bSignature[2] == 0) && (bSignature[3] == 0))
            {
                return "Гранит 12";
            }

            if ((bSignature[0] == 0x68) && (bSignature[1] == 0x0C) && (bSignature[2] == 0) && (bSignature[3] == 0))
            {
                return "Галактика 12";
            }

            return "";
        }
    }
}
