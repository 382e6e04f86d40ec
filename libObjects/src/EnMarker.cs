/*
 * Defines the numeric codes shared with the device. These cover markers for update and test
 * events, settings and status section numbers with key commands, programming and operating modes,
 * modem interface and zone types, section groups, modem parameter indices and an on/off flag.
 */
namespace libObjects
{
	public enum EnMarker
	{
		UpdateConfiguration = 0x00,
		WriteDataSuccess = 0x01,
		UpdateState = 0x02,
		DeleteDevice = 0x03,
		ReadTime = 0x04,
		EndTest = 99,
	}
	/// <summary>
	/// Codes from 0x00 upward name the device's settings and status areas, and 0x5a-0x5c are key
	/// commands. The two negative values can never collide with any of these device numbers.
	/// </summary>
	public enum EnTypeBlock
	{
		[System.ComponentModel.Description("Старт программирования")]
		StartProgramming = -0x02,
		[System.ComponentModel.Description("Таблица блоков")]
		TableBlocks = -0x01,
		[System.ComponentModel.Description("Общие настройки прибора")]
		SettPribor = 0x00,
		[System.ComponentModel.Description("Настройки ШС/зон")]
		SettZone = 0x01,
		[System.ComponentModel.Description("Настройки ключей")]
		SettKey = 0x02,
		[System.ComponentModel.Description("Настройки коммуникаторов")]
		SettModemGen = 0x03,
		[System.ComponentModel.Description("Настройки коммуникаторов (резерв)")]
		SettModemReserv = 0x04,
		[System.ComponentModel.Description("Настройки радиоустройств(АЭ)")]
		SettRR = 0x05,
		[System.ComponentModel.Description("Настройки сценариев")]
		SettScript = 0x06,
		[System.ComponentModel.Description("Состояние(статус) прибора")]
		StatePribor = 0x07,
		A8 = StatePribor,
		[System.ComponentModel.Description("Состояние(статус) зон")]
		StateZone = 0x08,
		[System.ComponentModel.Description("Состояние коммуникаторов ")]
		StateModemGen = 0x09,
		A10 = StateModemGen,
		[System.ComponentModel.Description("Состояние коммуникаторов (резерв) ")]
		StateModemReserv = 0x0A,
		[System.ComponentModel.Description("Состояние АЭ(адресных элементов)")]
		StateRR = 0x0B,
		[System.ComponentModel.Description("Текстовые поля (идентификаторов, зон, АЭ, сценариев)")]
		TextField = 0x0C,
		[System.ComponentModel.Description("Технологическая/отладочная (специфичная для прибора)")]
		TechnoDebug = 0x0F,
		A16 = TechnoDebug,
		[System.ComponentModel.Description("Сигнатура прибора 4 байта")]
		Signature = 0x10,
		[System.ComponentModel.Description("Серийник 4 байта")]
		SerialNumber = 0x11,
		[System.ComponentModel.Description("Добавить ключь")]
		AddKey = 0x5a,
		[System.ComponentModel.Description("Поиск ключа")]
		FindKey = 0x5b,
		[System.ComponentModel.Description("Отчистить буффер ключей")]
		ClearBuffKey = 0x5c,

	}


	public enum ModeProgramm
	{
		Normal = 0x00,
		Load = 0x01,
	}
	public enum typeInterficeModem
	{
		None = 0x00,
		GSM = 0x02,
		IP = 0x03
	}
	public enum typeZonePribor
	{
		NoUse = 0x00,
		SecuryZone = 0x01,
		FireZone = 0x02,
		Technologic1 = 0x03,
		Technologic4 = 0x04,
		Address = 0x05,
		AddressNotification = 0x06
	}

	public enum modeWorkPribor
	{
		/// <summary>
		/// Loader uses 122, well apart from the 1-3 operating mode codes.
		/// </summary>
		Loader = 122,
		General = 0x01,
		AfterTaktik = 0x02,
		HandTaktik = 0x03
	}
	/// <summary>
	/// Section groups are numbered from 1, not 0.
	/// </summary>
	public enum ListSection
	{
		Zone = 1,
		Modem = 0x02,
		Key = 0x03,
		Device = 0x04

	}
	/// <summary>
	/// Parameters come in groups of four, one per SIM slot, so index = 4 × group + slot − 1. For
	/// example, the Fault group (group 3) for slot 3 gives 14, which is chbSim3Fault.
	/// </summary>
	public enum ListParamm
	{
		chbIsUseSim1 = 0,
		chbIsUseSim2 = 1,
		chbIsUseSim3 = 2,
		chbIsUseSim4 = 3,
		tbNumber1 = 4,
		tbNumber2 = 5,
		tbNumber3 = 6,
		tbNumber4 = 7,
		chbSim1Fire = 8,
		chbSim2Fire = 9,
		chbSim3Fire = 10,
		chbSim4Fire = 11,
		chbSim1Fault = 12,
		chbSim2Fault = 13,
		chbSim3Fault = 14,
		chbSim4Fault = 15,
		chbSim1Post = 16,
		chbSim2Post = 17,
		chbSim3Post = 18,
		chbSim4Post = 19,
		chbSim1Other = 20,
		chbSim2Other = 21,
		chbSim3Other = 22,
		chbSim4Other = 23,
		chbSim1Call = 24,
		chbSim2Call = 25,
		chbSim3Call = 26,
		chbSim4Call = 27,
	}
	/// <summary>
	/// Off is 0 and On is 1.
	/// </summary>
	public enum EnOnOff
	{
		On = 0x01,
		Off = 0x00
	}
}
