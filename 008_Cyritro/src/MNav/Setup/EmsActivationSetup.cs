/*
 * Tracks EMS activation and a mile-conversion flag for message type 25. The activation value
 * itself lives in the shared "ems.enabled" BoolState, found through StateService, so other code
 * reading that state sees changes made here. When an incoming record switches activation, or when
 * background activation is set to true, it asks the controller's data update setup to resend the
 * data request for the current screen layout cells. Serialising gives "25,0" or "25,1", with ",1"
 * appended when the mile flag is set.
 */
using System;

using Android.Content;
using Android.Text;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Text.Smdp;

namespace Cyritro.MNav.Setup
{
    /// <summary>
    /// Stores the EMS activation state and details.
    /// </summary> 
    public class EmsActivationSetup : EmsBaseSetup
    {
        private const string IS_EMS_ACTIVATED = "EMS.ACTIVATED";
        private const string MILE_COVERSION_FACTOR = "EMS.MILE_COVERSION_FACTOR";
        private bool isEMSBackGroundActivated;
        private bool newMileConvertingFactor;
        private bool isEmsActivated;
        private EmsController emsController;
        /// <summary>
        /// Shared state object; IsEMSActivated and setIsEMSActivated read and write this rather
        /// than the isEmsActivated field.
        /// </summary>
        private BoolState emsActivationState = StateService.This.Find<BoolState>("ems.enabled");
        protected internal int NUMBER_OF_FIELDS = 6;

        public EmsActivationSetup(EmsController controller,Context context):base(context)
        {            
            Logger.Debug("EmsActivationSetup", "EmsActivationSetup():");
            emsController = controller;
            // isEmsActivated still holds its default false here. So this sets the shared state to
            // false, and marks the setup modified if it was true.
            setIsEMSActivated(isEmsActivated);
        }


        public virtual bool IsEMSBackGroundActivated
        {
            get
            {
                return isEMSBackGroundActivated;
            }
            set
            {
                isEMSBackGroundActivated = value;
                // Every assignment of true resends the data request, even when the flag was
                // already true; assigning false sends nothing.
                if (isEMSBackGroundActivated)
                {
                    emsController.dataUpdate.processDisplayDataRequestMessage(emsController.layoutMessage.ScreenCellArrayList);
                }
            }

        }

        public virtual bool ProcessMessage(SmdpMessage smdp)
        {
            Logger.Debug("EmsActivationSetup", "ProcessMessage():" + smdp.ToString());
            // Accepts 6 or 7 fields; field 6, the mile flag, is optional.
            if (smdp.Count < NUMBER_OF_FIELDS || smdp.Count > NUMBER_OF_FIELDS + 1)
            {
                smdp.Reason = SmdpMessage.AckReason.DataError;
                return false;
            }
            try
            {
                // Only a real change of activation triggers the data request, so repeated
                // identical records send nothing.
                if (setIsEMSActivated(int.Parse(smdp.Fields[5]) == 1))
                {
                    emsController.dataUpdate.processDisplayDataRequestMessage(emsController.layoutMessage.ScreenCellArrayList);
                }

                Logger.Debug("EmsActivationSetup", "isEMSActivated():" + emsActivationState);
                // A bad field 6 gives DataError even though field 5 has already been applied and
                // any request already sent.
                if (smdp.Count > NUMBER_OF_FIELDS && !TextUtils.IsEmpty(smdp.Fields[6]))
                {
                    setNewMileConvertingFactor(int.Parse(smdp.Fields[6]) == 1);
                }
                return true;
            }
            catch (Exception)
            {
                smdp.Reason = SmdpMessage.AckReason.DataError;
                return false;
            }
        }

        public override string convertToSmdpString()
        {
            // For example, active with the mile flag set gives "25,1,1"; inactive without it gives
            // "25,0".
            String activationSmdpString = string.Format("{0:D},{1:D}", (int)EmsController.MessageType.ACTIVATION, emsActivationState.Value ? 1 : 0);
            if (newMileConvertingFactor)
            {
                activationSmdpString += ",1";
            }
            Logger.Debug("EmsActivationSetup", "convertToSmdpString():" + activationSmdpString);
            return activationSmdpString;
        }

        /// <summary>
        /// Changes Modified only when the flag flips; returns whether it did.
        /// </summary>
        public virtual bool setNewMileConvertingFactor(bool newMileConvertingFactor)
        {
            if (this.newMileConvertingFactor != newMileConvertingFactor)
            {
                this.newMileConvertingFactor = newMileConvertingFactor;
                Modified = true;
                return true;
            }
            return false;
        }

        public virtual bool IsEMSActivated
        {
            get
            {
                return emsActivationState.Value;
            }
        }

        /// <summary>
        /// Returns true only when the shared state actually changed. ProcessMessage uses that
        /// result to decide whether to resend the data request.
        /// </summary>
        private bool setIsEMSActivated(bool isEMSActivated)
        {
            if (emsActivationState.Value != isEMSActivated)
            {
                Logger.Debug("EmsActivationSetup", "activationChanged():" + isEMSActivated.ToString());
                emsActivationState.Value = isEMSActivated;
                Modified = true;
                return true;
            }
            return false;
        }

        public override void ParseMessage(string msgType, SmdpMessage smdp)
        {
            ProcessMessage(smdp);
        }

    }
}
