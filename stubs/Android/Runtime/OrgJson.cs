// Stand-in for Mono.Android's org.json JSONObject, as the framework's card element builds one from a JSON string
// for the payment SDK. Holds the parsed text; ToString gives it back.
using System;
using Android.Runtime;

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
        readonly System.Text.Json.Nodes.JsonObject json;

        public JSONObject() { json = new System.Text.Json.Nodes.JsonObject(); }

        public JSONObject(string json)
        {
            try
            {
                this.json = System.Text.Json.Nodes.JsonNode.Parse(json) as System.Text.Json.Nodes.JsonObject
                    ?? throw new JSONException("Value is not a JSONObject");
            }
            catch (System.Text.Json.JsonException e)
            {
                throw new JSONException(e.Message);
            }
        }

        public override string ToString() => json.ToJsonString();
    }

    [Register("org/json/JSONException", DoNotGenerateAcw = true)]
    public class JSONException : Java.Lang.Exception
    {
        public JSONException(string message) : base(message) { }
    }
}
