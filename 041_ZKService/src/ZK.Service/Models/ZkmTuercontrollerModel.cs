/*
 * Plain data holder for a door controller: its token, name, type category and RefTokenMAT, all as
 * settable strings.
 */
using System;

namespace ZK.Service.Models
{
    public class ZkmTuercontrollerModel
    {
        public String TuercontrollerToken { get; set; }

        public String Name { get; set; }

        public String TypeCategory { get; set; }

        public String RefTokenMAT { get; set; }
    }
}
