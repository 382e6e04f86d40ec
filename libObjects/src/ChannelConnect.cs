/*
 * Models one relay output channel: the block and relay it sits on, the zone condition that drives
 * it, the zones it watches, and its switch-on delay and run time. GetBytes writes the channel into
 * an 8-byte device record and FillObject reads it back. In that record, byte 0 holds the type and
 * a zone-link flag, bytes 1-3 hold the first 24 zone bits, and bytes 4-7 hold two 16-bit times.
 * The zone bit mask is shared by the display, test and set helpers, and SetDefault,
 * SetDefaultValue and Delete each leave it in a different state.
 */
using LibrarySYRETIA;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using LibrarySYRETIA.Classes;

namespace libObjects
{
	public class ChannelConnect
	{
		#region Field
		
		int delay;
		int timeWork;

		#endregion

		#region Public

		public int NumberModule { get; set; }
		public int NumberToModule { get; set; }

		public EnTypeChannelCommunication Type { get; set; }
		public bool IsMaskZone { get; set; }
		/// <summary>
		/// Zone bit mask. In the 1-based helpers, bit n of byte n/8 stands for zone n+1, so the 6
		/// bytes cover zones 1 to 48. Only bytes 0-2 travel in the device record.
		/// </summary>
		public byte[] MaskZone { get; set; } = new byte[6];
		public bool RefToZone { get; set; } = true;
		public int Delay
		{
			get => delay;
			set
			{
				delay = value;
			}
		}
		public int TimeWork
		{
			get => timeWork;
			set
			{
				timeWork = value;
			}
		}

		/// <summary>
		/// Fills the channel with random times for testing; the zone mask and RefToZone are left
		/// untouched.
		/// </summary>
		public void FillFakeData(int numberModule, int numberRele)
		{
			NumberModule = numberModule;
			NumberToModule = numberRele;
			Type = EnTypeChannelCommunication.NoneUse;
			Delay = StaticData.Random.Next(0, 255);
			TimeWork= StaticData.Random.Next(0, 255);
		}
		/// <summary>
		/// Factory settings depend on the relay number within its block: relay 1 follows fire, 2
		/// alarm, 3 all zones normal and 4 notification start, and any other relay is unassigned.
		/// The mask is cleared and RefToZone is set.
		/// </summary>
		public void SetDefault()
		{
			switch (NumberToModule)
			{
				case 1:
					Type = EnTypeChannelCommunication.ZoneSostFire;
					break;
				case 2:
					Type = EnTypeChannelCommunication.ZonSostAlarm;
					break;
				case 3:
					Type = EnTypeChannelCommunication.AllZoneNorma;
					break;
				case 4:
					Type = EnTypeChannelCommunication.ZoneSostPuscNotificationOrFire;
					break;
				default:
					Type = EnTypeChannelCommunication.NoneUse;
					break;

			}
			IsMaskZone = false;
			ArrayOperation.FillByteArrayValue(MaskZone, 0);
			Delay = 0;
			TimeWork = 0;
			RefToZone = true;
		}
		/// <summary>
		/// Marks the channel unassigned and gives the times random values. The mask, RefToZone and
		/// module numbers are kept, so IsDelete still returns false unless both numbers were
		/// already zero.
		/// </summary>
		public void Delete()
		{

			Type = EnTypeChannelCommunication.NoneUse;
			Delay = StaticData.Random.Next(0, 255);
			TimeWork = StaticData.Random.Next(0, 255);
		}
		/// <summary>
		/// Возвращает описание значения параметра (из атрибутов)
		/// </summary>
		public string DisplayType()
		{
			// A Type value read from the device that matches no enum member falls through the loop
			// and gives an empty string.
			foreach (EnTypeChannelCommunication valEnum in Enum.GetValues(typeof(EnTypeChannelCommunication)).Cast<EnTypeChannelCommunication>())
			{
				if (valEnum == Type)
				{
					return Extended.GetDescription(valEnum);
				}
			}
			return "";
		}

		/// <summary>
		/// Возвращает описание значения задержки включения
		/// </summary>
		public string DisplayDelay()
		{
			return Delay.ToString();
		}

		/// <summary>
		/// Возвращает описание значения времени работы
		/// </summary>
		public string DisplayTimeWork()
		{
			return TimeWork.ToString();
		}

		/// <summary>
		/// Возвращает строку с номерами выбранных зон 
		/// </summary>
		public string DisplayMaskZone(byte[] mask)
		{
			// Builds a comma list of 1-based zone numbers for the set bits. With bits 0 and 2 of
			// mask[0] set, the loop yields "1, 3, ", TrimEnd gives "1, 3," and Remove drops the
			// last comma to give "1, 3". An empty mask gives "".
			string tmp = "";

			for (int i = 0; i < mask.Length * 8; i++)
			{
				int indexByte = i / 8;
				int subBit = i - indexByte * 8;
				if (BitOperation.GetValueFromByte(mask[indexByte], subBit, 1) != 0) tmp += (i + 1).ToString() + ", ";
			}
			tmp = tmp.TrimEnd();
			if (tmp != "") tmp = tmp.Remove(tmp.Length - 1, 1);
			return tmp;
		}
		/// <summary>
		/// Unlike SetDefault, this leaves the type unassigned and clears RefToZone. GetBytes uses
		/// it to blank the button-driven types.
		/// </summary>
		public void SetDefaultValue()
		{
			Type = EnTypeChannelCommunication.NoneUse;
			IsMaskZone = false;
			RefToZone = false;
			ArrayOperation.FillByteArrayValue(MaskZone, 0);
			Delay = 0;
			TimeWork = 0;
		}
		/// <summary>
		/// A channel counts as deleted only when both its module and relay numbers are zero.
		/// </summary>
		public bool IsDelete()
		{
			return NumberModule == 0 && NumberToModule == 0;
		}
		public bool IsZoneToRele(byte[] maskZone)
		{
			// True if any zone set in the given mask is also set in MaskZone. A maskZone longer
			// than 6 bytes would index past MaskZone and throw.
			for (int i = 0; i < maskZone.Length * 8; i++)
			{
				int indexByte = i / 8;
				int subBit = i - indexByte * 8;
				if (BitOperation.GetValueFromByte(maskZone[indexByte], subBit, 1) == 1 && BitOperation.GetValueFromByte(MaskZone[indexByte], subBit, 1) == 1) return true;
			}
			return false;
		}
		public bool IsZoneToRele(int zone)
		{
			// Here zone is 1-based: zone 9 becomes bit 0 of byte 1, and zones outside 1-48 index
			// outside MaskZone and throw.
			zone--;
			int indexByte = zone / 8;
			int subBit = zone - indexByte * 8;
			if (BitOperation.GetValueFromByte(MaskZone[indexByte], subBit, 1) == 1) { return true; }
			return false;
		}
		public void SetZoneToRele(int zone, bool value)
		{
			// Here zone is 1-based, as in IsZoneToRele(int): zone 9 sets bit 0 of byte 1.
			zone--;
			int indexByte = zone / 8;
			int subBit = zone - indexByte * 8;
			MaskZone[indexByte] = BitOperation.SetValueToByte(MaskZone[indexByte], value ? 1 : 0, subBit);
		}
		/// <summary>
		/// Возвращает массив байт Channel
		/// </summary>
		public byte[] GetBytes(byte[] data, bool isClearArray = true)
		{
			// data must hold at least 8 bytes; byte 0 ends up as the raw type value.
			if (isClearArray) ArrayOperation.FillByteArrayValue(data, 0);
			data[0] = BitOperation.SetValueToByte(data[0], (int)Type, 0);
			data[0] = (byte)Type;
			// The two button-driven types carry no zone link or times. The object is reset with
			// only its type kept, and data bytes 1-7 are not written (cleared when isClearArray).
			if (Type == EnTypeChannelCommunication.ZoneSostStateButton3 || Type == EnTypeChannelCommunication.ZoneSostDisableButton4)
			{
				EnTypeChannelCommunication tmpType = Type;
				SetDefaultValue();
				Type = tmpType;
			}
			else
			{
				// Bit 4 of byte 0 carries RefToZone.
				data[0] = BitOperation.SetValueToByte(data[0], RefToZone ? 1 : 0, 4);

				// Only the first three mask bytes (zones 1-24) are sent. When the link is off, the
				// object's mask is cleared and data bytes 1-3 are not written (cleared when isClearArray).
				if (RefToZone) Array.Copy(MaskZone, 0, data, 1, 3);
				else ArrayOperation.FillByteArrayValue(MaskZone, 0);


				// Delay and TimeWork are cut to their first two bytes in BitConverter order: on a
				// little-endian machine, Delay 300 becomes 0x2C, 0x01 at bytes 4 and 5, and values
				// above 65535 lose their high part.
				Array.Copy(BitConverter.GetBytes(Delay), 0, data, 4, 2);

				Array.Copy(BitConverter.GetBytes(TimeWork), 0, data, 6, 2);
			}
			return data;
		}
		public void FillObject(byte[] data)
		{
			// Type and the RefToZone flag (bit 4) are both taken from byte 0.
			Type = (EnTypeChannelCommunication)BitOperation.GetValueFromByte(data[0], 0, 15);

			RefToZone = (BitOperation.GetValueFromByte(data[0], 4, 1) == 0 ? false : true);

			// Only mask bytes 0-2 are replaced; bytes 3-5 keep their previous values.
			Array.Copy(data, 1, MaskZone, 0, 3);
			// Each 2-byte time is widened into a zeroed 4-byte buffer, so it reads back as a value
			// from 0 to 65535.
			byte[] tmpArr = new byte[4];
			Array.Copy(data, 4, tmpArr, 0, 2);
			Delay = BitConverter.ToInt32(tmpArr, 0);

			tmpArr = new byte[4];
			Array.Copy(data, 6, tmpArr, 0, 2);
			TimeWork = BitConverter.ToInt32(tmpArr, 0);
		}
		#endregion


		public static class StaticBlock
		{
			/// <summary>
			/// Returns the first channel with this block and relay number, or null if there is
			/// none.
			/// </summary>
			public static ChannelConnect GetChannelByAddress(int numberBlock, int numberRele, List<ChannelConnect> listChannel )
			{
				return listChannel.FirstOrDefault(x => x.NumberModule == numberBlock && x.NumberToModule == numberRele);

			}
			/// <summary>
			/// Formats a second count as hours, minutes and seconds: 3725 gives "1 ч. 2 мин. 5 сек.
			/// ", and zero or a negative value gives "Выключена".
			/// </summary>
			public static string GetTimeToDisplay(int value)
			{
				if (value < 0) value = 0;
				int chas = value / 3600;
				int min = (value - chas * 3600) / 60;
				int sec = (value - (chas * 3600 + min * 60));

				if ((chas == 0) && (min == 0) && (sec == 0)) return "Выключена";
				else return chas.ToString() + " ч. " + min.ToString() + " мин. " + sec.ToString() + " сек. ";
			}

		}
		/// <summary>
		/// These numeric values are what GetBytes writes into byte 0 of the record.
		/// </summary>
		public enum EnTypeChannelCommunication
		{
			[Description("Не назначено")]
			NoneUse = 0,
			[Description("Все назначенные зоны в состоянии ДЕЖУРНЫЙ")]
			AllZoneDegurn = 0x01,
			[Description("Есть зоны в состоянии СНЯТ или ЗАДЕРЖКА ВЫХОДА")]
			ZoneSostSnat_Delay = 0x02,
			[Description("Есть зоны в состоянии ТРЕВОГА")]
			ZonSostAlarm = 0x03,
			[Description("Есть зоны в состоянии ПОЖАР")]
			ZoneSostFire = 0x04,
			[Description("Есть зоны в состоянии ВНИМАНИЕ")]
			ZoneSostVnoman = 0x05,
			[Description("Все зоны ИСПРАВНЫ (реле включено)")]
			AllZoneNorma = 0x06,
			[Description("Есть назначенные зоны в состоянии НЕ СНЯТЫ")]
			ZoneSostNoSnat = 0x07,
			[Description("Есть состояние ПУСК ОПОВЕЩЕНИЯ")]
			ZoneSostPuscNotificationOrFire = 0x08,
			[Description("Вкл./Откл. кнопкой №3 Б4-Р")]
			ZoneSostStateButton3 = 0x09,
			[Description("Выкл. на 3 сек. при нажатии кнопки №4 Б4-Р")]
			ZoneSostDisableButton4 = 0x0a
		}
	}
}
