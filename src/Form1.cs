/*
 * Runs two fixed command scripts on the local machine from image click handlers, and closes the
 * app from two others. One script empties temporary, prefetch, update-download and similar
 * folders. The other rewrites TCP/IP settings with netsh, writes server, socket and DNS cache
 * values under HKLM with reg, changes the start type of many services with sc, and sets process
 * priorities with wmic. Both script handlers follow the same pattern: build the script as a
 * verbatim string, start cmd.exe with stdin redirected, write the whole script, close stdin so cmd
 * exits at end of input, then block until it does. No state is shared between handlers, and each
 * click starts a fresh cmd process.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;


namespace WindowsFormsApp1
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Deletes temporary and cache folders through cmd. The handler runs on the UI thread and
        /// waits for cmd to finish, so the form does not repaint or respond until the whole cleanup
        /// has run.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
        
            // Lines run in order as if typed into cmd. A failing line, such as a missing folder, a
            // file in use or denied access, prints an error and cmd moves on to the next one. del
            // /s /f /q also removes files in subfolders, forces read-only files and never prompts.
            // rd /s /q then drops the emptied tree, and md recreates it so the folder still exists
            // afterwards. %temp% is expanded by cmd as each line is read, to the current user's
            // temp path. The color lines only change console colors between steps, and the leading
            // indentation kept in the string is ignored by cmd.
            string script = @"
                @echo off
                color a
                del /s /f /q c:\windows\temp\*.*
                color b
                rd /s /q c:\windows\temp
                color c
                md c:\windows\temp
                color d
                del /s /f /q C:\WINDOWS\Prefetch
                color e
                del /s /f /q C:\Windows\SoftwareDistribution\Download
                color f
                del /s /f /q %temp%\*.*
                color a
                rd /s /q %temp%
                color b
                md %temp%
                color c
                del /s /f /q c:\windows\tempor~1
                color d
                del /s /f /q c:\windows\temp
                color e
                del /s /f /q c:\windows\tmp
                color f
                del /f /q c:\windows\ff*.tmp
                color a
                del /s /f /q c:\windows\history
                color b
                del /s /f /q c:\windows\cookies
                color c
                del /s /f /q c:\windows\recent
                color d
                del /s /f /q c:\windows\spool\printers
                color e
                del c:\WIN386.SWP
                color a
                del /s /f /q C:\ProgramData\spf
            ";
          

            // UseShellExecute must be false for RedirectStandardInput to be allowed, otherwise
            // Start throws. Output and error are not redirected, so cmd prints to its console and
            // nothing comes back to this process.
            Process cmd = new Process
            {
                StartInfo = new ProcessStartInfo("cmd.exe")
                {
                    RedirectStandardInput = true,
                    UseShellExecute = false
                }
            };

            cmd.Start();
            // The multi-line string is written in one call, and cmd reads and executes it line by
            // line.
            cmd.StandardInput.WriteLine(script);
            cmd.StandardInput.Flush();
            // Closing stdin gives cmd end of input, so it exits after the last line. Without this,
            // WaitForExit would never return because cmd would keep waiting for more commands.
            cmd.StandardInput.Close();
            // Blocks until every script line has run, whatever their individual results.
            cmd.WaitForExit();
            // Releases the Process object's resources. The child has already exited at this point.
            cmd.Close();

            // These calls affect only this process's own console, not the cmd child. The beep
            // signals completion, and Sleep holds the UI thread for one more second.
            Console.ForegroundColor = ConsoleColor.Green;
            Console.Beep();
            System.Threading.Thread.Sleep(1000);

        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            // Closes every open form and stops the message loop, so Application.Run returns and
            // the process can end.
            Application.Exit();
        }

        /// <summary>
        /// Applies network, registry, service and process-priority changes through cmd, using the
        /// same launch pattern as the cleanup handler. The netsh global, HKLM and sc config lines
        /// generally need an elevated process. cmd inherits this process's rights, so without
        /// elevation those lines fail one by one and the script still runs to its end.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {

            // Many settings are written several times, and since lines run in order only the last
            // value of each remains. For example, the "Ethernet" MTU is set to 1500, then 1640,
            // then 80, and finally 5000, which sticks because of store=persistent. autotuninglevel
            // likewise ends as disabled. Lines naming an interface that does not exist just fail.
            // In a verbatim string "" becomes one quote, so ""Ethernet"" reaches cmd as
            // "Ethernet". Reg.exe add /f overwrites values without prompting. The repeated sc
            // config blocks set the same start type again. Each wmic call changes every running
            // process with that name and changes nothing if none match.
            string script = @"
                @echo off
                color a
netsh interface ipv4 set subinterface ""Ethernet"" mtu=1500 store=persistent
cls
netsh interface ipv4 set subinterface ""Wi-Fi"" mtu=1500 store=persistent
cls
netsh int tcp set global maxsynretransmissions=8
cls
netsh int tcp set global rss=enabled
cls
netsh interface ipv4 set subinterface ""Ethernet"" mtu=1640 store=persistent
cls
netsh int tcp set heuristics disabled
cls
netsh int tcp set global netdma=enabled
cls
netsh int tcp set global dca=enabled
cls
netsh int tcp set global nonsackrttresiliency=disabled
cls
netsh int tcp set global ecncapability=disabled
cls
ping -n 3 localhost>nul
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\LanmanServer\Parameters"" /v ""IRPStackSize"" /t REG_DWORD /d ""32"" /f
cls
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\LanmanServer\Parameters"" /v ""SizReqBuf"" /t REG_DWORD /d ""17424"" /f
cls
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\LanmanServer\Parameters"" /v ""Size"" /t REG_DWORD /d ""3"" /f
cls
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\LanmanServer\Parameters"" /v ""MaxWorkItems"" /t REG_DWORD /d ""8192"" /f
cls
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\LanmanServer\Parameters"" /v ""MaxMpxCt"" /t REG_DWORD /d ""2048"" /f
cls
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\LanmanServer\Parameters"" /v ""MaxCmds"" /t REG_DWORD /d ""2048"" /f
cls
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\LanmanServer\Parameters"" /v ""DisableStrictNameChecking"" /t REG_DWORD /d ""1"" /f
cls
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\AFD\Parameters"" /v ""EnableDynamicBacklog"" /t REG_DWORD /d ""1"" /f
cls
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\AFD\Parameters"" /v ""MinimumDynamicBacklog"" /t REG_DWORD /d ""200"" /f
cls
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\AFD\Parameters"" /v ""MaximumDynamicBacklog"" /t REG_DWORD /d ""20000"" /f
cls
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\AFD\Parameters"" /v ""DynamicBacklogGrowthDelta"" /t REG_DWORD /d ""100"" /f
cls
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\AFD\Parameters"" /v ""KeepAliveInterval"" /t REG_DWORD /d ""1"" /f
cls
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\Dnscache\Parameters"" /v ""NegativeSOACacheTime"" /t REG_DWORD /d ""0"" /f
cls
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\Dnscache\Parameters"" /v ""NetFailureCacheTime"" /t REG_DWORD /d ""0"" /f
cls
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\Dnscache\Parameters"" /v ""MaxCacheEntryTtlLimit"" /t REG_DWORD /d ""10800"" /f
cls
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\Dnscache\Parameters"" /v ""MaxCacheTtl"" /t REG_DWORD /d ""10800"" /f
cls
Reg.exe add ""HKLM\SYSTEM\CurrentControlSet\Services\Dnscache\Parameters"" /v ""MaxNegativeCacheTtl"" /t REG_DWORD /d ""0"" /f
cls

netsh int tcp set global rsc=enabled
cls
netsh int tcp set global ecncapability=disabled
cls
netsh int tcp set global autotuninglevel=disabled
cls
netsh int tcp set heuristics disabled
cls
netsh int tcp set global chimney=disabled
cls
netsh int tcp set global dca=enabled
cls
netsh int tcp set global rss=enabled
cls
netsh int tcp set global netdma=enabled
cls
netsh int tcp set global congestionprovider=ctcp
cls
netsh int tcp set global timestamps=disabled
cls
netsh int tcp set global nonsackrttresiliency=disabled
cls
netsh int tcp set supplemental template=custom icw=10
cls 
netsh int tcp set heuristics disabled
cls
netsh int tcp set global rss=enabled
cls
netsh int tcp set global chimney=enabled
cls
netsh int tcp set global autotuninglevel=normal
cls
netsh int tcp set global congestionprovider=ctcp
cls
netsh int tcp set global ecncapability=disabled
cls
netsh int tcp set global timestamps=disabled
cls
netsh int tcp set heuristics disabled
cls
netsh int tcp set global autotuninglevel=disabled
cls
netsh int tcp set global congestionprovider=ctcp
cls
netsh int tcp set global rss=enabled
cls
netsh int tcp set global chimney=enabled
cls
netsh int tcp set global dca=enabled
cls
netsh interface ipv4 set subinterface ""Wireless Network Connection"" mtu=1500 store=persistent
cls
netsh int tcp set global netdma=enabled
cls
netsh int tcp set global timestamps=disabled
cls
netsh int tcp set global nonsackrttresiliency=disabled
cls
netsh int tcp set supplemental template=custom icw=10
cls
netsh int tcp set global fastopen=enabled
cls
netsh int tcp set heuristics disabled
cls
netsh int tcp set global rss=enabled
cls
netsh int tcp set global chimney=enabled
cls
netsh int tcp set global autotuninglevel=normal
cls
netsh int tcp set global congestionprovider=ctcp
cls
netsh int tcp set global ecncapability=disabled
cls
netsh int tcp set global timestamps=disabledstart cmd.exe /k ping  127.0.0.1  -t -l-n 65000
cls
netsh int tcp set global congestionprovider=none
cls
netsh int tcp set global autotuninglevel=high
cls
netsh int tcp set global chimney=disabled
cls
netsh int tcp set global dca=enable
cls
netsh int tcp set global netdma=enable
cls
netsh int tcp set heuristics enable
cls
netsh int tcp set global rss=enabled
cls
netsh int tcp set global timestamps=enable
cls
netsh interface tcp set global rss=enabled chimney=automatic netdma=disabled dca=disabled autotuninglevel=normal
cls
netsh interface tcp set global congestionprovider=none ecncapability=disabled timestamps=disabled 
cls
netsh interface tcp set global initialrto=3000
cls
netsh interface ipv4 set subinterface ""Internet"" mtu=80 store=persistent
cls
netsh interface ipv4 set subinterface ""Ethernet"" mtu=80 store=persistent
cls
netsh interface tcp set global autotuning=normal
cls
netsh int tcp set global congestionprovider=none
cls
netsh int tcp set global autotuninglevel=high
cls
netsh int tcp set global chimney=disabled
cls
netsh interface ipv4 set subinterface ""Local Area Connection"" mtu=150 store=persistent
cls
netsh int tcp set global rss=default
cls
netsh int tcp set heuristics disabled
cls
netsh interface ipv4 set subinterface ""Local Area Connection"" mtu=4000 store=persistent
cls
netsh interface ipv4 set subinterface ""Internet"" mtu=4000 store=persistent
cls
netsh interface ipv4 set subinterface ""Ethernet"" mtu=5000 store=persistent
cls
netsh int tcp set global congestionprovider=none
cls
netsh int tcp set global autotuninglevel=high
cls	
netsh int tcp set global chimney=disabled
cls
netsh int tcp set global dca=enable
cls
netsh int tcp set global netdma=enable
cls
netsh int tcp set heuristics enable
cls
netsh int tcp set global rss=enabled
cls
netsh int tcp set global timestamps=enable
cls
ping -n 3 localhost>nul
cls
sc config WSearch start= disabled
cls
sc config WMPNetworkSvc start= disabled
cls
sc config SNMPTRAP start= disabled
cls
sc config SCPolicySvc start= disabled
cls
sc config SCardSvr start= disabled
cls
sc config RemoteRegistry start= disabled
cls
sc config RpcLocator start= disabled
cls
sc config WPCSvc start= disabled
cls
sc config CscService start= disabled
cls
sc config napagent start= disabled
cls
sc config Netlogon start= disabled
cls
sc config MSiSCSI start= disabled
cls
sc config iphlpsvc start= disabled
cls
sc config TrkWks start= disabled
cls
sc config CertPropSvc start= disabled
cls
sc config PeerDistSvc start= disabled
cls
sc config bthserv start= disabled
cls
sc config WSearch start= disabled
cls
sc config WMPNetworkSvc start= disabled
cls
sc config SNMPTRAP start= disabled
cls
sc config SCPolicySvc start= disabled
cls
sc config SCardSvr start= disabled
cls
sc config RemoteRegistry start= disabled
cls
sc config RpcLocator start= disabled
cls
sc config WPCSvc start= disabled
cls
sc config CscService start= disabled
cls
sc config napagent start= disabled
cls
sc config Netlogon start= disabled
cls
sc config MSiSCSI start= disabled
cls
sc config iphlpsvc start= disabled
cls
sc config TrkWks start= disabled
cls
sc config CertPropSvc start= disabled
cls
sc config PeerDistSvc start= disabled
cls
sc config bthserv start= disabled
cls
sc config WSearch start= disabled
cls
sc config WMPNetworkSvc start= disabled
cls
sc config SNMPTRAP start= disabled
cls
sc config SCPolicySvc start= disabled
cls
sc config SCardSvr start= disabled
cls
sc config RemoteRegistry start= disabled
cls
sc config RpcLocator start= disabled
cls
sc config WPCSvc start= disabled
cls
sc config CscService start= disabled
cls
sc config napagent start= disabled
cls
sc config Netlogon start= disabled
cls
sc config MSiSCSI start= disabled
cls
sc config iphlpsvc start= disabled
cls
sc config TrkWks start= disabled
cls
sc config CertPropSvc start= disabled
cls
sc config PeerDistSvc start= disabled
cls
sc config bthserv start= disabled
cls
sc config SensrSvc start= disabled
cls
sc config WinHttpAutoProxySvc start= disabled
cls
sc config WinRM start= disabled
cls
sc config WerSvc start= disabled
cls
sc config WcsPlugInService start= disabled
cls
sc config ALG start= disabled
cls
sc config BDESVC start= disabled
cls
sc config EFS start= disabled
cls
sc config Fax start= disabled
cls
sc config hidserv start= disabled
cls
sc config SessionEnv start= disabled
cls
sc config TermService start= disabled
cls
sc config UmRdpService start= disabled
cls
sc config TabletInputService start= disabled
cls
sc config WbioSrvc start= disabled
cls
cls
sc config ""Dnscache"" start= demand
sc start Dnscache
sc config ""BITS"" start= auto
sc start ""BITS""
for /f ""tokens=3"" %a in ('sc queryex ""BITS"" ^| findstr ""PID""') do (set pid=%a)
) >nul 2>&1
wmic process where name=""javaw.exe"" CALL setpriority ""realtime""
cls
wmic process where name=""svchost.exe"" CALL setpriority ""idle""
cls
wmic process where name=""explorer.exe"" CALL setpriority ""high""
cls
wmic process where name=""mDNSResponder.exe"" CALL setpriority ""idle""
cls
wmic process where name=""BRTSvc.exe"" CALL setpriority ""idle""
cls
wmic process where name=""csrss.exe"" CALL setpriority ""idle""
cls
wmic process where name=""dwm.exe"" CALL setpriority ""idle""
cls
wmic process where name=""rundll32.exe"" CALL setpriority ""idle""
cls
wmic process where name=""nvvsvc.exe"" CALL setpriority ""idle""
cls
wmic process where name=""taskhost.exe"" CALL setpriority ""idle""
cls
wmic process where name=""taskmgr.exe"" CALL setpriority ""idle""
cls
wmic process where name=""dllhost.exe"" CALL setpriority ""idle""
cls
wmic process where name=""dashost.exe"" CALL setpriority ""idle""
cls
wmic process where name=""TCPSVCS.EXE"" CALL setpriority ""idle""
cls
wmic process where name=""SetTimerResolutionService.exe"" CALL setpriority ""realtime""
cls
wmic process where name=""WmiPrvSE.exe"" CALL setpriority ""idle""
cls
wmic process where name=""svchost.exe (NetworkService)"" CALL setpriority ""idle""
cls
wmic process where name=""cheatbreaker.exe"" CALL setpriority ""high priority""
cls
wmic process where name=""svchost.exe"" CALL setpriority ""idle""
ping localhost -n 3 >nul
netsh int tcp set global chimney=enabled
netsh int tcp set global autotuninglevel=normal
netsh int tcp set global congestionprovider=ctcp
netsh int tcp show global
cls                                                      

netsh interface tcp set heuristics disabled
netsh interface tcp set global autotuning=restricted
netsh interface ip delete arpcache
netsh int tcp set global netdma=enabled
netsh int tcp set global dca=enabled
netsh int ipv4 set glob defaultcurhoplimit=64
netsh int ipv6 set glob defaultcurhoplimit=64
netsh int tcp set supplemental congestionprovider=ctcp
netsh int tcp set heuristics disabled
netsh int tcp set global rss=enabled
netsh int tcp set global chimney=disabled
netsh int tcp set global rsc=disabled
netsh int tcp set global nonsackrttresiliency=disabled
netsh int tcp set global maxsynretransmissions=2
netsh int tcp set global fastopen=enabled
netsh interface tcp set global ecncapability=disabled
netsh int tcp set global autotuninglevel=restricted
netsh int tcp set global ecncapability=disabled
netsh int tcp set global timestamps=disabled
netsh int tcp set global initialRto=2000
netsh int tcp set global rsc=enabled
netsh int tcp set global ecncapability=disabled
netsh int tcp set global autotuninglevel=disabled
netsh int tcp set heuristics disabled
netsh int tcp set global chimney=disabled
netsh int tcp set global dca=enabled
netsh int tcp set global rss=enabled
netsh int tcp set global netdma=enabled
netsh int tcp set global congestionprovider=ctcp
netsh int tcp set global timestamps=disabled
netsh int tcp set global nonsackrttresiliency=disabled
netsh int tcp set supplemental template=custom icw=8,5
            ";

            // Same launch setup as the cleanup handler. Because lines reach cmd as typed input
            // rather than as a batch file, the script's for loop uses a single-percent %a
            // variable.
            Process cmd = new Process
            {
                StartInfo = new ProcessStartInfo("cmd.exe")
                {
                    RedirectStandardInput = true,
                    UseShellExecute = false
                }
            };

            cmd.Start();
            // Writes the whole network script in one call, and cmd executes it line by line in the
            // order shown.
            cmd.StandardInput.WriteLine(script);
            cmd.StandardInput.Flush();
            // End of input is what lets cmd exit after the last line, so WaitForExit can return.
            cmd.StandardInput.Close();
            // Can take a while, since the script contains several ping pauses and well over a
            // hundred commands, and the form stays unresponsive meanwhile.
            cmd.WaitForExit();
            cmd.Close();

            // The color and beep apply only to this process's console. The one-second Sleep
            // further delays the UI before the handler returns.
            Console.ForegroundColor = ConsoleColor.Green;
            Console.Beep();
            System.Threading.Thread.Sleep(1000);
        }

        private void pictureBox5_Click_1(object sender, EventArgs e)
        {
            // Closes every open form and ends the message loop, the same as the other exit
            // handler.
            Application.Exit();
        }
    }
}
