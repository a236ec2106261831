using System;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>
/// The program's folder, the platform it runs on, and the device power manager's calls in
/// coredll.dll.
/// </summary>
internal static class PathProvider {
   /// <summary>
   /// Device power states as the power manager numbers them; D0 is full power.
   /// </summary>
   public enum PowerRequirement {
      D0 = 0
   } // PowerRequirement

   /// <summary>
   /// The folder the program runs from, ending in a separator.
   /// </summary>
   public static string GetApplicationFolder() {
      string folder = AppDomain.CurrentDomain.BaseDirectory;
      if(!folder.EndsWith(Path.DirectorySeparatorChar.ToString())) {
         folder += Path.DirectorySeparatorChar;
      } // if
      return(folder);
   } // returns

   public static PlatformID GetDeviceFamily() {
      return(Environment.OSVersion.Platform);
   } // returns

   [DllImport("coredll.dll", EntryPoint = "SetPowerRequirement")]
   public static extern IntPtr SetPowerRequirement(String pvDevice, PowerRequirement DeviceState,
      UInt32 DeviceFlags, IntPtr pvSystemState, UInt32 StateFlags);

   [DllImport("coredll.dll", EntryPoint = "ReleasePowerRequirement")]
   public static extern UInt32 ReleasePowerRequirement(IntPtr hPowerReq);
} // PathProvider
