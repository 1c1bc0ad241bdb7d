/*
 * Runtime data source that hands one fixed item to the callback synchronously, with no error.
 */
using System;

namespace USBConnectorIntegratorETS.Model
{
    public class DataService : IDataService
    {
        public void GetData(Action<DataItem, Exception> callback)
        {
            var item = new DataItem("Welcome to MVVM Light");
            callback(item, null);
        }
    }
}
