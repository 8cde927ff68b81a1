/*
 * Converts between a 32-bit float and its raw parts (four bytes, or two 16-bit words) by
 * reinterpreting bytes, and combines two words into a 32-bit unsigned value. Every conversion
 * passes through BitConverter, so byte order is the host's. The float-to-word methods undo their
 * word-to-float counterparts. Fun_FloatToUshort pairs with Fun_UshortToFloat, and
 * Fun_FloatToUshort_Reversal with Fun_UshortToFloat_Reversal. The "_1" variants also swap the two
 * bytes inside each word.
 */
using System;
using System.Text;

namespace multiple_meter
{
    public class AS_Function  //系统方法类
    {

        /// <summary>
        /// 4个Byte类型转为单精度浮点类型
        /// </summary>
        /// <returns></returns>
        public float Fun_ByteToFloat(Byte data1, Byte data2, Byte data3, Byte data4) //4个byte转为Float
        {
            byte[] mybyte = { 0, 0, 0, 0 };
            mybyte[0] = data1;
            mybyte[1] = data2;
            mybyte[2] = data3;
            mybyte[3] = data4;

            // data1 lands at the lowest address, so on a little-endian host it is the least
            // significant byte; Fun_FloatToByte returns the bytes in this same order.
            return BitConverter.ToSingle(mybyte, 0);

        }

        /// <summary>
        /// 2个Ushort类型转为单精度浮点类型
        /// </summary>
        /// <returns></returns>
        public float Fun_UshortToFloat(ushort data1, ushort data2)  //2个ushort转换成单精度浮点
        {
            byte[] data = { 0, 0, 0, 0 };
            byte[] temp = BitConverter.GetBytes(data1);
            byte[] temp1 = BitConverter.GetBytes(data2);

            // data1 fills the low addresses; on a little-endian host 1.0f (0x3F800000) comes from
            // data1=0x0000, data2=0x3F80.
            data[0] = temp[0];
            data[1] = temp[1];
            data[2] = temp1[0];
            data[3] = temp1[1];

            return BitConverter.ToSingle(data, 0);
        }

        /// <summary>
        /// 2个Ushort类型转为单精度浮点类型(data2在前，MSB在前的浮点)
        /// </summary>
        /// <returns></returns>
        public float Fun_UshortToFloat_Reversal(ushort data1, ushort data2)  //2个ushort转换成单精度浮点
        {
            byte[] data = {0,0,0,0};
            byte[] temp = BitConverter.GetBytes(data2);
            byte[] temp1= BitConverter.GetBytes(data1);

            // Here data2 fills the low addresses, so data1 is the high word: 1.0f comes from
            // data1=0x3F80, data2=0x0000 on a little-endian host.
            data[0] = temp[0];
            data[1] = temp[1];
            data[2] = temp1[0];
            data[3] = temp1[1];

            return BitConverter.ToSingle(data, 0);
        }

        /// <summary>
        /// 2个Ushort类型转为单精度浮点类型（字节反序）
        /// </summary>
        /// <returns></returns>
        public float Fun_UshortToFloat_1(ushort data1, ushort data2)
        {
            byte[] data = { 0, 0, 0, 0 };
            byte[] temp = BitConverter.GetBytes(data1);
            byte[] temp1= BitConverter.GetBytes(data2);

            // Each word's two bytes are swapped before packing; on a little-endian host 1.0f needs
            // data1=0x0000, data2=0x803F.
            data[0] = temp[1];
            data[1] = temp[0];
            data[2] = temp1[1];
            data[3] = temp1[0];

            return BitConverter.ToSingle(data, 0);
        }

        /// <summary>
        /// 2个Ushort类型转为单精度浮点类型(data2在前，MSB在前的浮点)（字节反序）
        /// </summary>
        /// <returns></returns>
        public float Fun_UshortToFloat_Reversal_1(ushort data1, ushort data2)
        {
            byte[] data = { 0, 0, 0, 0 };
            byte[] temp = BitConverter.GetBytes(data2);
            byte[] temp1 = BitConverter.GetBytes(data1);

            // Combines both swaps: data2 first with each word byte-swapped, so 1.0f needs
            // data1=0x803F, data2=0x0000 on a little-endian host.
            data[0] = temp[1];
            data[1] = temp[0];
            data[2] = temp1[1];
            data[3] = temp1[0];

            return BitConverter.ToSingle(data, 0);
        }

        /// <summary>
        /// 单精度浮点型转为两个Ushort类型
        /// </summary>
        /// <returns></returns>
        public System.UInt16[] Fun_FloatToUshort(float data)               //单精度浮点转换为2个Ushort
        {
            byte[] temp_byte_1 = {0,0};
            byte[] temp_byte_2={0,0};
            UInt16[] myresult={0,0};

            byte[] temp = BitConverter.GetBytes(data);

            temp_byte_1[0]=temp[0];
            temp_byte_1[1]=temp[1];
            temp_byte_2[0]=temp[2];
            temp_byte_2[1]=temp[3];

            // Element 0 takes the low-address bytes, so passing the array back to
            // Fun_UshortToFloat as (result[0], result[1]) rebuilds the same float.
            myresult[0]=BitConverter.ToUInt16(temp_byte_1,0);
            myresult[1]=BitConverter.ToUInt16(temp_byte_2,0);

            return myresult;
        }

        /// <summary>
        /// 单精度浮点型转为两个Ushort类型
        /// </summary>
        /// <returns></returns>
        public System.UInt16[] Fun_FloatToUshort_Reversal(float data)      //单精度浮点转换为2个Ushort
        {
            byte[] temp_byte_1 = { 0, 0 };
            byte[] temp_byte_2 = { 0, 0 };
            UInt16[] myresult = { 0, 0 };

            byte[] temp = BitConverter.GetBytes(data);

            temp_byte_1[0] = temp[0];
            temp_byte_1[1] = temp[1];
            temp_byte_2[0] = temp[2];
            temp_byte_2[1] = temp[3];

            // Words are stored in swapped order, so 1.0f gives {0x3F80, 0x0000} on a little-endian
            // host, matching Fun_UshortToFloat_Reversal's input.
            myresult[1] = BitConverter.ToUInt16(temp_byte_1, 0);
            myresult[0] = BitConverter.ToUInt16(temp_byte_2, 0);

            return myresult;
        }


        /// <summary>
        /// 单精度浮点型转为4个Byte类型
        /// </summary>
        /// <returns></returns>
        public byte[] Fun_FloatToByte(float data)                          //单精度浮点转换为4个Byte
        {
            return BitConverter.GetBytes(data);
        }
        

        /// <summary>
        /// 两个UShort类型转为UInt类型
        /// </summary>
        /// <returns></returns>
        public UInt32 Utouint2(ushort data, ushort data1)//两个UShort转为UInt类型
        {
            // The ushorts are promoted to int, so data at or above 0x8000 yields a negative int,
            // e.g. data=0x8001, data1=0x0002 gives 0x80010002.
            byte[] mybyte =BitConverter.GetBytes( (data<<16)+data1);
            
            // Reading the int's four bytes back as UInt32 keeps the bit pattern, so the result is
            // data*65536+data1, e.g. 0x80010002.
            return BitConverter.ToUInt32(mybyte,0);
        }
    }
}
