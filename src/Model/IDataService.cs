/*
 * Supplies a DataItem through a callback that also carries any exception.
 */
using System;

namespace USBConnectorIntegratorETS.Model
{
    public interface IDataService
    {
        void GetData(Action<DataItem, Exception> callback);
    }
}
