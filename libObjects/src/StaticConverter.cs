/*
 * Turns enum values from the device, zone and key models into Russian display text.
 * GetDisplaySourceCode maps a device type to an NV<string> built from a full name, a short name
 * and a number. ConvertTypeZoneToNameType maps a zone type to a single label.
 * ConvertTypeIdentificatorKeyToNameType reads a key's identifier type and, for one kind, the last
 * byte of its identifier. All three are plain switches with no shared state, and values without a
 * case fall back to empty text.
 */
namespace libObjects
{
    public static class StaticConverter
    {
        /// <summary>
        /// A new NV&lt;string&gt; is built on every call; for example SMK yields the full name
        /// «ВС-СМК ВЕКТОР», the short name СМК and the number 4. Short names repeat (ОСТ for OSTR
        /// and OST12V, сиг.кнопка for three button types), so only the full name and the number
        /// tell those cases apart.
        /// </summary>
        public static NV<string> GetDisplaySourceCode(RDevice.EnTypeDevice SourceCode)
        {
            switch (SourceCode)
            {
                case RDevice.EnTypeDevice.None:
                    return new NV<string>("Не определён", "Не определён", 0);
                case RDevice.EnTypeDevice.SMK:
                    return new NV<string>("«ВС-СМК ВЕКТОР»", "СМК", 4);
                case RDevice.EnTypeDevice.PIO:
                    return new NV<string>("«ВС-ПИ ВЕКТОР» (охранного типа)", "ПИ(о)", 8);
                case RDevice.EnTypeDevice.PIP:
                    return new NV<string>("«ВС-ПИ ВЕКТОР» (пожарного типа)", "ПИ(п)", 12);
                case RDevice.EnTypeDevice.IK:
                    return new NV<string>("«ВС-ИК ВЕКТОР»", "ИК", 16);
                case RDevice.EnTypeDevice.IA:
                    return new NV<string>("Извещатель акустический", "ИА", 18);
                case RDevice.EnTypeDevice.DIP220R:
                    return new NV<string>("«ДИП-220Р ВЕКТОР»", "ДИП220Р", 20);
                case RDevice.EnTypeDevice.DIP230R:
                    return new NV<string>("«ДИП-230Р ВЕКТОР»", "ДИП230Р", 21);
                case RDevice.EnTypeDevice.IPT:
                    return new NV<string>("Извещатель пожарный тепловой", "ИПТ", 22);
                case RDevice.EnTypeDevice.IPR:
                    return new NV<string>("«ВС-ИПР ВЕКТОР»", "ИПР", 24);
                case RDevice.EnTypeDevice.UP:
                    return new NV<string>("Пусковое устройство", "УП", 26);
                // Only the six types from OSTR to ORZ12V pass a fourth argument, always 1.
                case RDevice.EnTypeDevice.OSTR:
                    return new NV<string>("«ВОСХОД-Р», «ВОСХОД-РС»", "ОСТ", 28, 1);
                case RDevice.EnTypeDevice.OSR2:
                    return new NV<string>("«ВОСХОД-Р2»", "ОС", 29, 1);
                case RDevice.EnTypeDevice.OST12V:
                    return new NV<string>("«ВОСХОД-12В», «ВОСХОД-РС 12В»", "ОСТ", 30, 1);
                case RDevice.EnTypeDevice.OSR:
                    return new NV<string>("«ВОСХОД-Р»", "ОС", 31, 1);
                case RDevice.EnTypeDevice.ORZ:
                    return new NV<string>("«ТОН-Р», «ТОН-Р1», «ТОН-Р2»", "ОРЗ", 32, 1);
                case RDevice.EnTypeDevice.ORZ12V:
                    return new NV<string>("«ТОН-Р 12В», «ТОН-Р1 12В», «ТОН-Р2 12В»", "ОРЗ", 34, 1);
                case RDevice.EnTypeDevice.B4R:
                    return new NV<string>("«Б-4 Р»", "брелок", 36);
                case RDevice.EnTypeDevice.VSRK:
                    return new NV<string>("«ВС-РК ВЕКТОР»", "ВС-РК ВЕКТОР", 37);
                case RDevice.EnTypeDevice.Portal:
                    return new NV<string>("«Портал-Р»", "УУ", 38);
                case RDevice.EnTypeDevice.VSTK:
                    return new NV<string>("«ВС-ТК ВЕКТОР»", "тр. кнопка", 40);
                case RDevice.EnTypeDevice.VSTKPPI:
                    return new NV<string>("«ВС-ТК ВЕКТОР» (с функцией  ППИ)»", "«тр. кнопка»", 41);
                case RDevice.EnTypeDevice.VSTKS:
                    return new NV<string>("«ВС-ТКС ВЕКТОР»", "«тр. кнопка»", 42);
                case RDevice.EnTypeDevice.VSSK:
                    return new NV<string>("«ВС-СК ВЕКТОР»", "сиг.кнопка", 44);
                case RDevice.EnTypeDevice.VSSKPPI:
                    return new NV<string>("«ВС-СК ВЕКТОР» (с функцией  ППИ)", "сиг.кнопка", 45);
                case RDevice.EnTypeDevice.VSSKS:
                    return new NV<string>("«ВС-СКС ВЕКТОР»", "сиг.кнопка", 46);
                case RDevice.EnTypeDevice.Pribor:
                    return new NV<string>("«Прибор»", "прибор", 252);
                case RDevice.EnTypeDevice.KeyTM:
                    return new NV<string>("Ключ ТМ", "ключ", 253);
                case RDevice.EnTypeDevice.PCN:
                    return new NV<string>("ПЦН", "ПЦН", 255);
                // A value without a case returns empty names with number 0, the same number as
                // None, so the number alone cannot tell an unmapped type from None.
                default:
                    return new NV<string>("", "", 0);
            }
        }

        /// <summary>
        /// None and any value without a case both give an empty string, so an empty label does not
        /// show which of the two was passed.
        /// </summary>
        public static string ConvertTypeZoneToNameType(Zone.EnTypeZone typeZone)
        {
            switch (typeZone)
            {
                case Zone.EnTypeZone.None:
                    return "";
                case Zone.EnTypeZone.Secure:
                    return "Охраная";
                case Zone.EnTypeZone.Fire:
                    return "Пожарная";
                case Zone.EnTypeZone.Technological_1:
                    return "Технологическая 1";
                case Zone.EnTypeZone.Technological_2:
                    return "Технологическая 2";
                case Zone.EnTypeZone.Address:
                    return "Радиоканальная";
                case Zone.EnTypeZone.AddressNotification:
                    return "Оповещения";
                case Zone.EnTypeZone.Other:
                    return "Другая";
                case Zone.EnTypeZone.SecureButton:
                    return "Кнопки";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The key must not be null, since its TypeIdentifikator is read first. Pass and RBPass
        /// always give Пароль without looking at the identifier; only RB inspects the bytes.
        /// </summary>
        public static string ConvertTypeIdentificatorKeyToNameType(Key key)
        {
            switch (key.TypeIdentifikator)
            {
                case Key.EnTypeIdentifikator.None:
                    return "";
                case Key.EnTypeIdentifikator.TM:
                    return "TM";
                case Key.EnTypeIdentifikator.RB:
                    // The RB case expects a non-empty identifier array and decides by its last
                    // byte alone: 38 gives Пароль, 36 Брелок, 37 ВС-РК ВЕКТОР, anything else an
                    // empty string. 36, 37 and 38 are also the numbers GetDisplaySourceCode gives
                    // B4R, VSRK and Portal; for example, an identifier ending in 36 shows as
                    // Брелок.
                    var arrIdentificator = key.GetArrIdentificator();
                    if (arrIdentificator[arrIdentificator.Length - 1] == 38) return "Пароль";
                    if (arrIdentificator[arrIdentificator.Length - 1] == 36) return "Брелок";
                    if (arrIdentificator[arrIdentificator.Length - 1] == 37) return "ВС-РК ВЕКТОР";
                    return "";
                case Key.EnTypeIdentifikator.Pass:
                    return "Пароль";
                case Key.EnTypeIdentifikator.RBPass:
                    return "Пароль";
                default:
                    return "";
            }
        }
    }
}
