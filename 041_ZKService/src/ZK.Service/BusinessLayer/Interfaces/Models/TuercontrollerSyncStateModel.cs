using System;

namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    public class TuercontrollerSyncStateModel
    {
    }
}
