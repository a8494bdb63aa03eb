/*
 * Checks that IndexRecord marshals as a 256-byte layout: filled native memory maps onto fields at
 * known offsets, and writing the record back gives the same bytes.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace BRITEZA.DBY.AddIns.Tests
{
    public class IndexRecordTests
    {
        [Fact]
        public void MapsRecordToAndFromItsBytes()
        {
            var bytes = new byte[256];
            // Values stay in printable ASCII, 33 to 122, so each byte converts to the same char
            // and the round trip can match exactly.
            for (int i = 0; i < bytes.Length; i++) bytes[i] = (byte)(i % 90 + 33);
            var ptr = Marshal.AllocHGlobal(256);
            try
            {
                Marshal.Copy(bytes, 0, ptr, 256);
                var record = Marshal.PtrToStructure<IndexRecord>(ptr);
                Assert.Equal(256, Marshal.SizeOf<IndexRecord>());
                Assert.Equal((char)bytes[0], record.Type[0]);
                Assert.Equal(BitConverter.ToInt32(bytes, 3), record.Date);
                Assert.Equal(System.Text.Encoding.ASCII.GetString(bytes, 11, 64), new string(record.Title));
                Assert.Equal(BitConverter.ToInt32(bytes, 155), record.Offset);
                Assert.Equal((char)bytes[255], record.Chksum[0]);

                // Passes false because the fresh unmanaged block holds no earlier structure whose
                // fields would need freeing.
                Marshal.StructureToPtr(record, ptr, false);
                var back = new byte[256];
                Marshal.Copy(ptr, back, 0, 256);
                Assert.Equal(bytes, back);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }
    }
}
