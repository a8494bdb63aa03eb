/*
 * Describes one fixed-size binary index entry for a cache file, laid out sequentially with no
 * padding so interop marshaling maps each field to a fixed byte position.
 */
using System;
using System.Runtime.InteropServices;

namespace BRITEZA.DBY.AddIns
{
        /// <summary>
        /// With Pack=1 and the default Ansi character set, each char marshals as one byte, so Date
        /// starts at byte 3 and the record totals 1+1+1+4+4+64+80+4+4+36+56+1 = 256 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]//Pack=1设置为非自动调整方式（顺序一个字节一个字节的读） 
        public struct IndexRecord
        {
            /// <summary>
            /// 记录cache文件的cache类型
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] Type; //记录cache文件的cache类型

            /// <summary>
            /// 记录cache文件的的组号
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] Group;//记录cache文件的的组号

            //记录cache文件的的市场
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] Market;//记录cache文件的的市场


            //记录cache文件的的创建时间



            /// <summary>
            /// 记录cache文件的的创建时间（日期部分）
            /// </summary>
            public Int32 Date;//c_int32  记录cache文件的的创建日期
            /// <summary>
            /// 记录cache文件的创建时间（时间）
            /// </summary>
            public Int32 Time;//c_int32  记录cache文件的的创建时间

            /// <summary>
            /// Each char array needs at least its SizeConst elements when marshaled to unmanaged
            /// memory, because a shorter array makes marshaling fail.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public char[] Title;//记录cache文件的的标题

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
            public char[] FilePath;//记录cache文件的相对路径


            public Int32 Offset;  //记录信息记录在cache文件中的起始偏移位置

            public Int32 Length; //记录信息长度

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
            public char[] Code;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 56)]
            public char[] Reserved;//保留

            /// <summary>
            /// Chksum is the last byte of the record, at offset 255.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] Chksum;//记录记录是否被删除的标识
        }

}
