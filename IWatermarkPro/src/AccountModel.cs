/*
 * Maps an account JSON payload onto Account and its nested Quota with Newtonsoft.Json. With OptIn
 * serialization, only members marked JsonProperty are read or written, so a new property needs its
 * own attribute to take part.
 */
using Newtonsoft.Json;
using System;
using System.Dynamic;
using System.Net.Configuration;

namespace IWatermarkPro
{
    [JsonObject(MemberSerialization.OptIn)]
    public class Account
    {
        [JsonProperty("uid")]
        public int Id { get; internal set; }
        [JsonProperty("referral_link")]
        public string ReferralLink { get; internal set; }
        [JsonProperty("display_name")]
        public string DisplayName { get; internal set; }
        [JsonProperty("email")]
        public string Email { get; internal set; }
        [JsonProperty("country")]
        public string Country { get; internal set; }
        /// <summary>
        /// Filled from the nested quota_info object; it stays null when the JSON has no such key.
        /// </summary>
        [JsonProperty("quota_info")]
        public Quota Quota { get; internal set; }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class Quota
    {
        /// <summary>
        /// Total, Shared and Normal are 64-bit, so values beyond Int32's limit of about 2.1 billion
        /// still fit.
        /// </summary>
        [JsonProperty("quota")]
        public Int64 Total { get; internal set; }
        [JsonProperty("shared")]
        public Int64 Shared { get; internal set; }
        [JsonProperty("normal")]
        public Int64 Normal { get; internal set; }
    }    
}
