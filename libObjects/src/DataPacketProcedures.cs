/*
 * Splits the panel's settings image into USB packets for writing and into address-only requests
 * for reading, and copies returned packets back into the image. The static sizes are shared state
 * that can be set at run time. Every packet count and address step comes from countByteData and
 * lengthDataPacketWrite, so changing them changes all later splits. Whole-image transfers use
 * GetListPacketFromDataArray and GetListPacketFromReadData. Block transfers use BlockSetting with
 * GetListPacketsFromArray or the read and write wrappers. BlockSetting decodes a block's address
 * and length from a table entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UsbHidSYRETIA;

namespace libObjects
{
    /// <summary>
    /// Процедуры разбиения данных прибора на пакеты
    /// </summary>
    public static class DataPacketProcedures
    {
        // Длина таблицы блоков
        public static int LengthTableBlock = 72;

        // Общее количество байт данных
        public static int countByteData { get; set; } = 2048;

        // Длина данных в пакете записи
        public static int lengthDataPacketWrite { get; set; } = 56;

        // Длина данных в пакете чтения
        public static int lengthDataPacketRead { get; set; } = 56;

        // Длина адреса в пакете
        public static int lengthAddaressDataPacket { get; set; } = 4;

        // Длина пакета
        public static int lengthPacket { get; set; } = 63;

        /// <summary>
        /// Получить количество пакетов
        /// </summary>
        /// <returns></returns>
        public static int GetCountPacket()
        {
            // Ceiling division: 2048 bytes at 56 per packet give 36 full packets plus 32 leftover
            // bytes, so 37 packets. A packet length of zero throws DivideByZeroException.
            int count = countByteData / lengthDataPacketWrite;
            if (countByteData % lengthDataPacketWrite != 0)
                count++;
            return count;
        }

        // Удаление нулевых символов из строки
        public static string RemoveExtraCharToString(string str)
        {
            // Removes every NUL, not only trailing ones; a null string throws
            // NullReferenceException.
            return str.Replace("\0", "");
        }

        /// <summary>
        /// Получить пакеты записи из массива данных
        /// </summary>
        public static IEnumerable<UsbPacket> GetListPacketFromDataArray(byte[] data)
        {
            // This is an iterator, so nothing is built until the result is enumerated. Each step
            // builds a new payload: a 4-byte offset followed by 56 data bytes, fewer in the last one.
            int countPacket = GetCountPacket();
            for (int i = 0; i < countPacket; i++)
            {
                int lengthdata = Math.Min(lengthDataPacketWrite, countByteData - i * lengthDataPacketWrite);
                byte[] packetData = new byte[lengthdata + lengthAddaressDataPacket];
                // The offset is the byte position in the image, written by BitConverter in machine
                // byte order. Packet 2 carries offset 112.
                byte[] address = BitConverter.GetBytes(i * lengthDataPacketWrite);
                Array.Copy(address, 0, packetData, 0, address.Length);
                // The last packet copies only the 32 bytes left from offset 2016.
                Array.Copy(data, i * lengthDataPacketWrite, packetData, address.Length, lengthdata);
                yield return new UsbPacket(UsbPacket.EnTypePacket.ConfigSet, packetData);
            }
        }

        /// <summary>
        /// Получить пакеты запроса на чтение данных
        /// </summary>
        public static IEnumerable<UsbPacket> GetListPacketFromReadData()
        {
            int countPacket = GetCountPacket();
            for (int i = 0; i < countPacket; i++)
            {
                // Read requests carry only the 4-byte offset and step by the write length, so they
                // address the same chunks as the write packets.
                byte[] address = BitConverter.GetBytes(i * lengthDataPacketWrite);
                yield return new UsbPacket(UsbPacket.EnTypePacket.ConfigGet, address);
            }
        }

        // Копирование данных пакета в данные прибора
        public static byte[] CopyPacketDataInDataPribor(byte[] data, UsbPacket up)
        {
            // Copies the reply's data into the image at the packet's address and returns the same
            // array it was given. The image must reach Address + the data's length.
            byte[] packetData = up.Data;
            Array.Copy(packetData, 0, data, up.Address, packetData.Length);
            return data;
        }

        /// <summary>
        /// Получить список пакетов записи блока настроек
        /// </summary>
        public static List<UsbPacket> GetListPacketsFromArray(BlockSetting bs, byte[] data)
        {
            int offset = 0;
            List<UsbPacket> lp = new List<UsbPacket>();
            // Ceiling division of the block length: a 100-byte block needs 2 packets.
            int count = bs.Length / lengthDataPacketWrite;
            if (bs.Length % lengthDataPacketWrite != 0)
                count++;

            for (int i = 0; i < count; i++)
            {
                // Full chunks take 56 bytes; once fewer than 56 data bytes remain, the remainder
                // of the block length is used. Example: a 100-byte block with 100 data bytes gives
                // 56 bytes, then 44, at bs.Address and bs.Address + 56.
                int lengthdata = data.Length - i * lengthDataPacketWrite < lengthDataPacketWrite ? bs.Length % lengthDataPacketWrite : lengthDataPacketWrite;
                byte[] packetData = new byte[lengthdata];
                Array.Copy(data, offset, packetData, 0, lengthdata);
                lp.Add(new UsbPacket(UsbPacket.EnTypePacket.ConfigSet, bs.Address + i * lengthDataPacketWrite, lengthdata, packetData));
                // offset tracks the position in data, apart from the packet address, which starts
                // at bs.Address.
                offset += lengthdata;
            }
            return lp;
        }
    }

    /// <summary>
    /// Класс-обертка,для чтения
    /// </summary>
    public class PacketWrapperRead
    {
        public int Address { get; set; } //адрес считываемых данных

        public int Length { get; set; } //длина считываемых данных
        public PacketWrapperRead(int address, int length)
        {
            Address = address;
            Length = length;
        }

        /// <summary>
        /// Получить список пакетов
        /// </summary>
        /// <returns></returns>
        public List<UsbPacket> GetPackets()
        {
            List<UsbPacket> lp = new List<UsbPacket>();
            // Ceiling division over lengthDataPacketRead, which is set separately from the write
            // length.
            int count = Length / DataPacketProcedures.lengthDataPacketRead;
            if(Length%DataPacketProcedures.lengthDataPacketRead!=0)
                count++;

            for (int i = 0; i < count; i++)
            {
                int lengthdata = (i + 1) * DataPacketProcedures.lengthDataPacketRead > Length ? Length % DataPacketProcedures.lengthDataPacketRead : DataPacketProcedures.lengthDataPacketRead;
                // Requests carry no payload; UsbPacket is given only the address and the length.
                lp.Add(new UsbPacket(UsbPacket.EnTypePacket.ConfigGet, Address + i * DataPacketProcedures.lengthDataPacketRead, lengthdata, null));
            }
            return lp;
        }

        // Статический класс
        public static class StaticProcedures
        {
            // Получить список пакетов
            public static List<PacketPriborStructure> GetPackets(BlockSetting block)
            {
                List<PacketPriborStructure> listPack = new List<PacketPriborStructure>();


                return listPack;
            }          
        }


    }

    ///  <summary>
    /// Класс-обертка,для записи
    /// </summary>
    public class PacketWrapperWrite
    {
        public int Address { get; set; } //адрес считываемых данных
        
        public int Length { get; set; } //длина считываемых данных

        public byte[] Data { get; set; } //данные

        public PacketWrapperWrite(int address, int length, byte[] data)
        {
            // Null data throws NullReferenceException here. More than 56 bytes is rejected so that
            // the payload fits in one packet.
            if (data.Length > DataPacketProcedures.lengthDataPacketWrite)
            {
                throw new Exception("Процедура PacketWrapperWrite. Длинна массива данных больше длинны данных, которые могут поместиться в пакет.");
            }
            Address = address;
            Length = length;
            Data = data;
        }

         /// <summary>
        /// Получить пакет
        /// </summary>
        /// <returns></returns>
          public UsbPacket GetPacket()
          {
              // The packet length comes from Data.Length, not from the Length property.
              return new UsbPacket(UsbPacket.EnTypePacket.ConfigSet,Address,Data.Length,Data);
          }

    }

    /// <summary>
    /// Пакет в структуре прибора
    /// </summary>
    public class PacketPriborStructure
    {
        // Длина данных
        public int LengthData { get; set; }
        // Длина пакета
        public int LengthPacket { get; set; }
        // Номер функции пакета
        public int CMD { get; set; }
        public int Address { get; set; }
        public byte[] Data { get; set; }

        // Конструктор
        public PacketPriborStructure(byte[] packet)
        {
            LengthPacket = packet.Length;
            // The command number is byte 1 of the raw packet.
            CMD = packet[1];
            LengthData = LengthPacket - 6;
            // The address is a signed 16-bit value from bytes 4 and 5, so values above 0x7FFF
            // become negative.
            Address =  BitConverter.ToInt16(packet,4);
            Data = new byte[LengthData];
            Array.Copy(packet, 6, Data, 0, LengthData);             
        }
    }

    
    //Блок настроек прибора
    public class BlockSetting
    {
        public EnTypeBlock TypeBlock { get; set; }
        public int Address { get; set; }
        public int Length { get; set; }        
        public byte[] Data { get; set; }

        public BlockSetting(int index, byte[] data)
        {
            // Keeps a reference to the whole entry array; the constructor reads only its first
            // four bytes.
            Data = data;
            TypeBlock = (EnTypeBlock)index;
            // Two bytes are copied into a zeroed 4-byte buffer so that ToInt32 yields an unsigned
            // value from 0 to 65535. Example: bytes 0x00 and 0x04 give 1024 on a little-endian
            // host.
            byte[] mBuffer = new byte[4];
            mBuffer[0] = data[0];
            mBuffer[1] = data[1];
            Address = BitConverter.ToInt32(mBuffer,0);
            mBuffer = new byte[4];
            mBuffer[0] = data[2];
            mBuffer[1] = data[3];
            Length = BitConverter.ToInt32(mBuffer, 0);
        }

        // Сокращенный конструктор
        public BlockSetting(EnTypeBlock typeBlock, int address, int length)
        {
            // Data stays null with this constructor.
            TypeBlock = typeBlock;
            Address = address;
            Length = length;
        }
    }
}
