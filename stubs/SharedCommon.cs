// A stand-in for the support framework's shared properties: only the member the program calls.
using System;

namespace HP.SupportFramework.Common.AppProperties
{
    public static class SharedCommon
    {
        /// <summary>
        /// The registry node that a 64-bit Windows keeps 32-bit software under, empty otherwise.
        /// </summary>
        public static string Set64BitPath()
        {
            return Environment.Is64BitOperatingSystem ? @"Wow6432Node\" : string.Empty;
        }
    }
}
