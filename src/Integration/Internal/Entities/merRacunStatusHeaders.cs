/*
 * Adds two string fields and two nullable DateTime values to merRacunStatus; a null date means no
 * value was set.
 */
using System;

namespace Integration.Entities {
    [Serializable()]
    public class merRacunStatusHeaders : merRacunStatus {
        public string Posiljatelj { get; set; }
        public string Primatelj { get; set; }
        public DateTime? DatumOtpreme { get; set; }
        public DateTime? DatumDostave { get; set; }
    }
}
