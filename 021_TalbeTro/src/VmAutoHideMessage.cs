/*
 * View model for one auto-hiding notification: a title, the text and a MessageType. Each setter
 * raises a change notification on every assignment, even when the value is unchanged.
 * AutoHideMessageControl binds its text block to Message and picks the display time from Type.
 */
using System;
using ArosCommon;
using CaltabexCommonWpf;
using CaltabexCommonWpf.BaseViewModel;

namespace TalbeTro
{
    public class VmAutoHideMessage : SimpleVM, IVmAutoHideMessage
    {
        private string _message;
        private MessageType _type;
        private string _title;

        public  string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                Notify();
            }
        }

        public string Message
        {
            get { return _message; }
            set 
            {
                _message = value;
                Notify();
            }
        }

        public MessageType Type
        {
            get { return _type; }
            set 
            {
                _type = value;
                Notify();
            }
        }
    }
}
