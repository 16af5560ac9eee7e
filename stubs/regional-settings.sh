#!/bin/sh
# Stand-in for the Windows regional settings: Mono's registry has no
# HKCU\Control Panel\International, from which Tnetfunc.datatable2csv reads the list separator
# (sList). This seeds sList with ";" in Mono's registry (~/.mono/registry) unless it has a value.
csharp -e 'var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Control Panel\\International"); if (k.GetValue("sList") == null) k.SetValue("sList", ";"); k.Close();'
