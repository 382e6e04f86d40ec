/*
 * Models an extension block attached to the panel: its type, bus address, 4-byte identifier,
 * network flags and subtype. GetBytes and FillObject convert it to and from an 8-byte record, with
 * type, address, flags and subtype in bytes 0-3 and the identifier in bytes 4-7. An all-zero
 * identifier marks a block as deleted. Delete produces that state and IsDelete tests it, while the
 * static helpers use it to find free slots or look blocks up by identifier or address.
 */
using LibrarySYRETIA;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using LibrarySYRETIA.Classes;

namespace libObjects
{
	public class BlockExtension
	{
		#region Public

		public bool isNew { get; set; }
		public bool isChange { get; set; }
		public EnTypeBlockExtension Type { get; set; }
		public int Address { get; set; }
		public byte[] Identificator { get; set; } = new byte[4];
		public int FlagsNetwork { get; set; }
		public int ServiceField { get; set; }

		public bool IsAdd { get; set; }
		public int SubType { get; set; }
		public OutDKP OutDKP { get; set; } = new OutDKP();

		/// <summary>
		/// Test data: addresses 41-43 become extension panels, 50 a nonexistent block, and any
		/// other address a relay block.
		/// </summary>
		public void FillFakeData(int address)
		{
			if (address >= 41 && address <= 43) Type = EnTypeBlockExtension.PanelExtension;
			else if (address == 50) Type = EnTypeBlockExtension.None;
			else Type = EnTypeBlockExtension.BlockRele;

			Address = address;
		}

		public bool ControlLineAdress { get; set; }
		public bool ControlLineTM { get; set; }

		/// <summary>
		/// Возвращает массив байт BlockExtension
		/// </summary>
		public byte[] GetBytes(byte[] data, bool isClearArray = true)
		{
			// data must hold at least 8 bytes; Address, FlagsNetwork and SubType are truncated to
			// one byte each.
			if (isClearArray) ArrayOperation.FillByteArrayValue(data, 0);

			// For a deleted block (all-zero identifier), flags and subtype are written as zero, so
			// a free slot carries only its type and address.
			if (ArrayOperation.CompareTwoArray(Identificator, new byte[Identificator.Length]))
			{
				data[0] = (byte)Type;
				data[1] = (byte)Address;
				data[2] = 0;
				data[3] = 0;
				Array.Copy(Identificator, 0, data, 4, Identificator.Length);
			}
			else
			{
				data[0] = (byte)Type;
				data[1] = (byte)Address;
				data[2] = (byte)FlagsNetwork;
				data[3] = (byte)SubType;
				Array.Copy(Identificator, 0, data, 4, Identificator.Length);
			}

			return data;
		}
		public void FillObject(byte[] data)
		{
			Type = (EnTypeBlockExtension)data[0];
			Address = data[1];
			FlagsNetwork = data[2];
			SubType = data[3];
			Array.Copy(data, 4, Identificator, 0, Identificator.Length);
			// A block at address 0 gets its identifier filled with the value 1, so IsDelete
			// reports it as present and FindEmptyBlock never offers it.
			if (Address == 0)
				ArrayOperation.FillByteArrayValue(Identificator, 1);
		}

		/// <summary>
		/// Clears everything except Type, so a reset slot stays deleted and keeps its block kind;
		/// the OutDKP outputs go back to on.
		/// </summary>
		public void SetDefault()
		{
			isNew = false;
			isChange = false;
			Address = 0;
			FlagsNetwork = 0;
			ServiceField = 0;
			ArrayOperation.FillByteArrayValue(Identificator, 0);
			IsAdd = false;
			SubType = 0;
			ControlLineAdress = false;
			ControlLineTM = false;
			OutDKP.SetDefault();
		}
		/// <summary>
		/// Only relay blocks reset their channels, each one to the factory setting chosen by its
		/// relay number.
		/// </summary>
		public void SetDefaultSettInterfice(List<ChannelConnect> channels)
		{
			if (Type == EnTypeBlockExtension.BlockRele)
			{
				for (int i = 0; i < channels.Count; i++)
				{
					channels[i].SetDefault();
				}
			}
		}
		/// <summary>
		/// Zeroing the identifier marks the block deleted while Address and Type stay, which makes
		/// the slot reusable through FindEmptyBlock.
		/// </summary>
		public void Delete()
		{
			isNew = false;
			isChange = false;
			FlagsNetwork = 0;
			ServiceField = 0;
			ArrayOperation.FillByteArrayValue(Identificator, 0);

		}
		public bool IsDelete()
		{
			return ArrayOperation.CompareTwoArray(Identificator, new byte[Identificator.Length]);
		}
		#endregion

		private void IdentificatorClear()
		{
			ArrayOperation.FillByteArrayValue(Identificator, 0);
		}

		public static class StaticBlock
		{
			/// <summary>
			/// Returns the first deleted block of the given type with a nonzero address, or null
			/// when there is none or the list is empty.
			/// </summary>
			public static BlockExtension FindEmptyBlock(List<BlockExtension> list, EnTypeBlockExtension type)
			{
				for (int i = 0; i < list.Count; i++)
				{
					BlockExtension block = list.FirstOrDefault(x => x.IsDelete() && x.Address != 0 && x.Type == type);
					if (block != null) return block;
				}
				return null;
			}
			/// <summary>
			/// Compares whole identifiers, so searching with an all-zero identifier returns the
			/// first deleted block.
			/// </summary>
			public static BlockExtension GetBlockBySerialNumber(List<BlockExtension> listBlock, byte[] identificator)
			{
				foreach (var itemBlock in listBlock)
				{
					if (ArrayOperation.CompareTwoArray(itemBlock.Identificator, identificator))
						return itemBlock;
				}
				return null;
			}
			/// <summary>
			/// Returns the first block at the address, or null.
			/// </summary>
			public static BlockExtension GetBlockByAddress(List<BlockExtension> listBlock, int address)
			{
				return listBlock.FirstOrDefault(x => x.Address == address);
			}

		}
		/// <summary>
		/// These numeric values go into byte 0 of the record; None is 0.
		/// </summary>
		public enum EnTypeBlockExtension
		{
			[Description("Блок не существует")]
			None,
			[Description("Дополнительная панель")]
			PanelExtension = 0x02,
			[Description("Блок реле")]
			BlockRele = 0x09,
			[Description("Блок электронных ключей")]
			BlockKey = 0x0A,
			[Description("УРС")]
			Pult = 0x0B,
			[Description("Коммуникатор ВЕТТА-МК")]
			ModemMK = 0x0C,
			[Description("ДКП")]
			ZKP = 0x0D,
			[Description("Митранс")]
			Митранс = 0x0E,
		}
	}
	public class OutDKP
	{
		public bool Out1 { get; set; }
		public bool Out2 { get; set; }
		public bool Out3 { get; set; }

		/// <summary>
		/// All three outputs default to on.
		/// </summary>
		public void SetDefault()
		{
			Out1 = true;
			Out2 = true;
			Out3 = true;
		}

	}
}
