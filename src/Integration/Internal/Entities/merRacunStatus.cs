/*
 * Empty class marked Serializable; it has no fields or members to carry.
 */
using System;

namespace Integration.Entities {
    [Serializable()]
    public class merRacunStatus {
    }
}
