// Stand-in for the outside BlowFishCS library, which no package registry serves.
// It has only the members the tool and the device stand-in call. The Blowfish block cipher
// itself is BouncyCastle's BlowfishEngine; this class adds CBC with the IV and the
// "non-standard" byte order, where each 32-bit half of a block is read and written
// little-endian instead of big-endian. Data is processed in whole 8-byte blocks, unpadded.
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace BlowFishCS
{
    public class BlowFish
    {
        private readonly byte[] _key;

        public BlowFish(byte[] key)
        {
            _key = key;
        }

        public byte[] IV { get; set; } = new byte[8];

        public bool NonStandardMethod { get; set; }

        public byte[] Encrypt_CBC(byte[] data)
        {
            return Crypt(data, true);
        }

        public byte[] Decrypt_CBC(byte[] data)
        {
            return Crypt(data, false);
        }

        private byte[] Crypt(byte[] data, bool encrypt)
        {
            var engine = new BlowfishEngine();
            engine.Init(encrypt, new KeyParameter(_key));
            byte[] result = new byte[data.Length / 8 * 8];
            byte[] chain = (byte[])IV.Clone();
            byte[] block = new byte[8];
            for (int offset = 0; offset < result.Length; offset += 8)
            {
                for (int i = 0; i < 8; i++)
                {
                    block[i] = encrypt ? (byte)(data[offset + i] ^ chain[i]) : data[offset + i];
                }
                SwapHalves(block);
                engine.ProcessBlock(block, 0, block, 0);
                SwapHalves(block);
                for (int i = 0; i < 8; i++)
                {
                    result[offset + i] = encrypt ? block[i] : (byte)(block[i] ^ chain[i]);
                }
                System.Array.Copy(encrypt ? result : data, offset, chain, 0, 8);
            }
            return result;
        }

        private void SwapHalves(byte[] block)
        {
            if (!NonStandardMethod)
            {
                return;
            }
            System.Array.Reverse(block, 0, 4);
            System.Array.Reverse(block, 4, 4);
        }
    }
}
