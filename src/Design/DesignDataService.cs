/*
 * Design-time data source that reports a fixed item to the callback with a null error.
 */
using System;
using USBConnectorIntegratorETS.Model;

namespace USBConnectorIntegratorETS.Design
{
    public class DesignDataService : IDataService
    {
        public void GetData(Action<DataItem, Exception> callback)
        {
            var item = new DataItem("Welcome to MVVM Light [design]");
            callback(item, null);
        }
    }
}
