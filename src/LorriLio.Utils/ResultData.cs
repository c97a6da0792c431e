/*
 * Holds an outcome status and an arbitrary payload and turns them into JSON with Newtonsoft.Json.
 */
using Newtonsoft.Json;

namespace LorriLio.Utils
{
    public class ResultData
    {
        public string Status { get; set; }
        public object Data { get; set; }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
