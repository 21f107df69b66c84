/*
 * WPF validation rules for the configuration dialog's text fields. Each rule casts the bound value
 * to a string, parses or pattern-matches it, and returns a valid result or a failure carrying the
 * message shown to the user. The rules keep no state, so one instance can serve any number of
 * bindings.
 */
using System;
using System.Globalization;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace Pritatro.Common.ConfigurationGUI
{
    public class HexValidation : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Anchored at both ends with an optional 0x or 0X prefix, so "0x1F" and "ff" pass,
            // while "0x", an empty string and "1G" fail.
            var pattern = new Regex(@"^(0[xX])?[\da-fA-F]+$");
            if (pattern.IsMatch((string) value))
            {
                return new ValidationResult(true, null);
            }
            return new ValidationResult(false, "Please input a hexadecimal digit.");
        }
    }

    public class PortValidation : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            int port;
            // Bounds are inclusive: "1" and "65535" pass, "0" and "65536" fail, and text that
            // int.TryParse rejects (such as "abc" or "99999999999") fails before the range check.
            if (int.TryParse((string) value, out port) && (port >= 1 && port <= 65535))
            {
                return new ValidationResult(true, null);
            }
            return new ValidationResult(false, "Invalid Port Number. Please input an integer range from 1 to 65535.");
        }
    }

    public class NonWellKnownPortValidation : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            int port;
            // Same as PortValidation but raises the lower bound so that ports 0 to 1023 are
            // rejected: "1023" fails and "1024" passes.
            if (int.TryParse((string) value, out port) && (port >= 1024 && port <= 65535))
            {
                return new ValidationResult(true, null);
            }
            return new ValidationResult(false,
                "Invalid Port Number. Please input an integer range from 1024 to 65535.");
        }
    }

    public class LocalIDValidation : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            int localID;
            // The inclusive range comes from DPWorkItemManager's MinRadioID and MaxRadioID, so
            // changing those constants moves this rule and its message together.
            if (int.TryParse((string) value, out localID) && (localID >= ProxyCore.DPWorkItemManager.MinRadioID &&
                                                              localID <= ProxyCore.DPWorkItemManager.MaxRadioID))
            {
                return new ValidationResult(true, null);
            }
            // The message is built from the same two constants, so the text always shows the
            // bounds that the check enforces.
            string lacalErrorMessage = string.Format(CultureInfo.CurrentCulture,
                "Invalid Local ID. Please input an integer range from {0} to {1}.",
                ProxyCore.DPWorkItemManager.MinRadioID, ProxyCore.DPWorkItemManager.MaxRadioID);
            return new ValidationResult(false, lacalErrorMessage);
        }
    }

    public class PCRPNIPValidation : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string pcrPnIp = value as string;
            // A value that is null, or is not a string (the as cast then yields null), gets the
            // same "cannot be empty" message as an empty string.
            if (string.IsNullOrEmpty(pcrPnIp))
            {
                return new ValidationResult(false, "Server Address cannot be empty");
            }
            else
            {
                if (Uri.CheckHostName(pcrPnIp).Equals(UriHostNameType.Unknown))
                {
                    return new ValidationResult(false, "Invalid Server Address");
                }
            }
            return new ValidationResult(true, null);
        }
    }

    public class ServerIDValidation : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            int localID;
            // Inclusive range 1 to 63: "0" and "64" fail, as does any text that int.TryParse
            // rejects.
            if (int.TryParse((string) value, out localID) && (localID > 0 && localID <= 63))
            {
                return new ValidationResult(true, null);
            }
            return new ValidationResult(false, "Invalid Server ID. Please input an integer range from 1 to 63.");
        }
    }
}
