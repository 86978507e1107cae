/*
 * Builds the JSON envelope the API returns, with status, code, message and data. An ApiError
 * becomes an error envelope; a message, a payload or both become a success envelope.
 * GetDescription turns StatusCode and ErrorCode members into the strings that are written out.
 */
using System.Linq;
using ComponentModel = System.ComponentModel;
using Generic = System.Collections.Generic;
using Newtonsoft.Json;

namespace Selmetra.Calibration.Api
{
    [JsonObject("response")]
    public class ApiResponse
    {
        [JsonProperty("status")]
        public string Status { get; set; } = ExtensionFunctions.GetDescription(StatusCode.OK);

        [JsonProperty("code")]
        public string Code { get; set; } = ExtensionFunctions.GetDescription(ErrorCode.NONE);

        [JsonProperty("message")]
        public string Message { get; set; } = string.Empty;

        public ApiResponse()
        {
        }

        public ApiResponse(ApiError error)
            : this()
        {
            this.Status = ExtensionFunctions.GetDescription(StatusCode.ERROR);
            this.Data = null;
            this.Message = error.Message;
            this.Code = ExtensionFunctions.GetDescription(error.ErrorCode);
        }

        /// <summary>
        /// Appends caller detail to the standard text: E106 with "count" gives "Invalid parameter
        /// value - count". A null or empty detail leaves the standard text unchanged.
        /// </summary>
        public ApiResponse(ApiError error, string message)
            : this()
        {
            this.Status = ExtensionFunctions.GetDescription(StatusCode.ERROR);
            this.Data = null;

            this.Message = error.Message;
            if (!string.IsNullOrEmpty(message))
                this.Message = this.Message + " - " + message;

            this.Code = ExtensionFunctions.GetDescription(error.ErrorCode);
        }

        /// <summary>
        /// A lone string argument binds to this overload rather than the object one, so it becomes
        /// the message and Data stays null.
        /// </summary>
        public ApiResponse(string message)
            : this()
        {
            this.Status = ExtensionFunctions.GetDescription(StatusCode.OK);
            this.Data = null;
            this.Message = message;
            this.Code = ExtensionFunctions.GetDescription(ErrorCode.NONE);
        }

        /// <summary>
        /// Message is emptied and Code is set to the NONE description, so the payload alone carries
        /// the result.
        /// </summary>
        public ApiResponse(object data)
            : this()
        {
            this.Status = ExtensionFunctions.GetDescription(StatusCode.OK);
            this.Data = data;
            this.Message = string.Empty;
            this.Code = ExtensionFunctions.GetDescription(ErrorCode.NONE);
        }

        public ApiResponse(string message, object data)
            : this()
        {
            this.Status = ExtensionFunctions.GetDescription(StatusCode.OK);
            this.Data = data;
            this.Message = message;
            this.Code = ExtensionFunctions.GetDescription(ErrorCode.NONE);
        }

        [JsonProperty("data")]
        public object Data { get; set; }
    }

    internal static class ExtensionFunctions
    {
        /// <summary>
        /// Returns the Description attribute text when the enum member declares one, and otherwise
        /// the member name, so members without the attribute still serialize by name.
        /// </summary>
        internal static string GetDescription(this System.Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attributes = field.GetCustomAttributes(typeof(ComponentModel::DescriptionAttribute), false);
            var attribute = attributes.FirstOrDefault() as ComponentModel::DescriptionAttribute;
            if (attribute == null)
                return value.ToString();
            return attribute.Description;
        }
    }

}
