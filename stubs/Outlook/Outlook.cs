// Stand-in for Outlook's object model (the Outlook interop), a host program that can't be had here.
// Only the members the code calls. Folders and mails are kept in memory; whoever plays the host adds them.
using System;

namespace Outlook
{
    public partial class Application
    {
        private readonly NameSpace session = new NameSpace();

        public NameSpace GetNamespace(string type)
        {
            return session;
        }
    }

    public class NameSpace
    {
        private readonly Recipient currentUser = new Recipient();

        public NameSpace Session
        {
            get { return this; }
        }

        public Recipient CurrentUser
        {
            get { return currentUser; }
        }
    }

    public class Recipient
    {
        private readonly AddressEntry addressEntry = new Entry { Name = Environment.UserName };

        public AddressEntry AddressEntry
        {
            get { return addressEntry; }
        }

        private class Entry : AddressEntry
        {
            public string Name { get; set; }
        }
    }
}
