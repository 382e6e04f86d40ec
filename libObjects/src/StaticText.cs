/*
 * Holds the Russian user-interface text as public static members: section captions, mode suffixes,
 * operator hints shown when adding, moving or deleting devices, keys, relays and tactics, and
 * success or failure messages for clearing the journal and setting the time. Nothing here is
 * read-only, so any caller can replace a string at run time and every later reader sees the new
 * value.
 */
namespace libObjects
{
    public static class StaticText
    {
        /// <summary>
        /// Captions are plain public fields, while the longer texts below are auto-properties with
        /// setters; both get their initial values before the class is first used.
        /// </summary>
        public static string NameCaptionDevices = "Радиоканальные Устройства";
        public static string NameCaptionKeys = "Ключи";
        public static string NameCaptionZones = "Зоны";
        /// <summary>
        /// NameCaptionDopBlocks and NameCaptionRele carry the same text, so a screen shows the same
        /// caption whichever one it reads.
        /// </summary>
        public static string NameCaptionDopBlocks = "Реле";
        public static string NameCaptionTaktics = "Тактики";
        public static string NameCaptionRele = "Реле";
        public static string ModeAdd = "(режим добавления)";
        public static string ModeEdit = "(режим редактирования)";
        public static string ModeDelete = "(режим удаления)";

        public static string PanelAddDevice { get; set; } =
            "Для добавления радиоустройства необходимо выбрать зону, " +
            "перевести устройство в сервисный режим (переключатель СРВ ON) и " +
            "два раза нажать кнопку на устройстве, если устройство успешно добавлено " +
            "светодиод на нем засветиться зеленым и устройство появиться в списке. " +
            "Если устройство не добавлено светодиод засветиться красным.";

        public static string PanelMoveDevice { get; set; } =
            "Для перемещения устройства необходимо выбрать нужную зону и нажать кнопку 'Применить'.";

        public static string PanelDelDevice { get; set; } =
            "Для удаления устройства нажмите кнопку 'Применить'.";

        public static string PanelAddKey { get; set; } =
            "Для добавления ключа необходимо выбрать зону и прикоснуться ключем к считывателю ТМ. ";

        public static string PanelMoveKey { get; set; } =
            "Для перемещения ключа необходимо выбрать нужную зону и нажать кнопку 'Применить'.";

        public static string PanelDelKey { get; set; } =
            "Для удаления ключа нажмите кнопку 'Применить'.";

        public static string PanelAddRele { get; set; } =
            "Для добавления дополнительного блока, необходимо активировать устройство и нажать кнопку 'Применить'";
        public static string PanelMoveRele { get; set; } =
            "Для редактирования параметров работы реле, внесите изменения в конфигурацию и нажмите кнопку 'Применить'";
        public static string PanelDelRele { get; set; } =
            "Для удаления дополнительного блока нажмите кнопку 'Применить'";
        public static string PanelMoveTaktics { get; set; } =
            "Для редактирования тактик, внесите изменения в конфигурацию и нажмите кнопку 'Применить'";

        /// <summary>
        /// Each of the two operations has an Error text here and a matching Ok text below.
        /// </summary>
        public static string ClearJournalError { get; set; } = "Журнал не был очищен.";
        public static string SetTimeToPriborError { get; set; } = "Время не было установлено.";

        public static string ClearJournalOk { get; set; } = "Журнал успешно очищен.";
        public static string SetTimeToPriborOk { get; set; } = "Время успешно установлено.";
    }
}
