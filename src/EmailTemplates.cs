/*
 * Holds the HTML body for account-status notification e-mails as one constant string, with
 * brace-delimited placeholders for each notification group, a valid message and the application
 * name.
 */
namespace Common.DTO
{
    public class EmailTemplates
    {
        /// <summary>
        /// The placeholders are literal text, and nothing in this type fills them in. A sender must
        /// replace each one, including both occurrences of {APPNAME}.
        /// </summary>
        public const string clientEmailNotificationTemplate =
@"<html>
<body>
  Hi,
   <br> <br>
  
   You have opted to be notified by email about the status of your account. <br><br>
{PROXYNOTIFICATIONS}
{SOCIALPROFILESNOTIFICATIONS}
{CAMPAIGNNOTIFICATIONS}
{FAILEDPOSTSNOTIFICATIONS}
{NOMORESOURCESNOTIFICATIONS}
{VALIDMESSAGE}
<br><br>   
If you have any questions or concerns about the content of this email please reply to this email. 
<br><br>
To your online success,<br><br>
The {APPNAME} Team

   <br>
  ________________________________________
 <br>
Copyright (c) 2018 {APPNAME}; All rights reserved
</body>
</html>";
    }

}
