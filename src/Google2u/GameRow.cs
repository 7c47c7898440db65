/*
 * One row of the localisation sheet: its id and the text in each language column.
 */
namespace Google2u
{
    /// <summary>
    /// Holds one sheet row as plain strings, one field per column.
    /// </summary>
    public class GameRow : IGoogle2uRow
    {
        /// <summary>
        /// id is the row key. The other fields hold that row's text in each language, named after
        /// the sheet's column headers.
        /// </summary>
        public string id, _EN, _SP, _FR, _pt_BR, _RU, _CN_Simplified, _CN_Taiwan, _CN_HongKong, _JPN, _GER, _ITA, _KOR, _THAI, _MY;

        /// <summary>
        /// Arguments come in column order with id first and are stored as given, so a swapped pair
        /// puts text under the wrong language.
        /// </summary>
        public GameRow(string id, string _EN, string _SP, string _FR, string _pt_BR, string _RU, string _CN_Simplified, string _CN_Taiwan, string _CN_HongKong, string _JPN, string _GER, string _ITA, string _KOR, string _THAI, string _MY)
        {
            this.id = id;
            this._EN = _EN;
            this._SP = _SP;
            this._FR = _FR;
            this._pt_BR = _pt_BR;
            this._RU = _RU;
            this._CN_Simplified = _CN_Simplified;
            this._CN_Taiwan = _CN_Taiwan;
            this._CN_HongKong = _CN_HongKong;
            this._JPN = _JPN;
            this._GER = _GER;
            this._ITA = _ITA;
            this._KOR = _KOR;
            this._THAI = _THAI;
            this._MY = _MY;
        }
    }
}
