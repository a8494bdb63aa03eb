/*
 * Reads the file named by the first argument, pins its bytes and prints each whole IndexRecord
 * found back to back; trailing bytes shorter than one record are skipped.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using BRITEZA.DBY.AddIns;

var bytes = File.ReadAllBytes(args[0]);
int size = Marshal.SizeOf<IndexRecord>();
var handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
// Drops the NUL padding at the end of fixed-width character fields.
string Text(char[] chars) => new string(chars).TrimEnd('\0');
for (int at = 0; at + size <= bytes.Length; at += size)
{
    var r = Marshal.PtrToStructure<IndexRecord>(handle.AddrOfPinnedObject() + at);
    Console.WriteLine($"Type={Text(r.Type)} Group={Text(r.Group)} Market={Text(r.Market)} Date={r.Date} Time={r.Time} Title={Text(r.Title)} FilePath={Text(r.FilePath)} Offset={r.Offset} Length={r.Length} Code={Text(r.Code)} Chksum={Text(r.Chksum)}");
}
handle.Free();
