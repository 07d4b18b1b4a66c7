/*
 * Carries one sign date as a non-nullable DateTime value.
 */
using System;

namespace QuataNo.Models.Entity
{
    public class SignInfoEntity
    {
        public DateTime SignDate { get; set; }
    }
}
