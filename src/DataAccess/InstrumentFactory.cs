/*
 * Chooses the Instrument subclass for an InstrumentModel value, falling back to the base
 * Instrument for models without a case; the parameterless overload takes the model name from the
 * current global instrument info.
 */
using Gartatia.Rebounder.Model;

namespace Gartatia.Rebounder.DataAccess
{
    public  class InstrumentFactory
    {
        public static Instrument CreateInstrument(InstrumentModel instrumentModel)
        {
            switch (instrumentModel)
            {
                case InstrumentModel.HT75D:
                    return new Instrument75D();
                case InstrumentModel.HT75W:
                    return new Instrument75W();
                case InstrumentModel.HT225D:
                    return new Instrument225();
                case InstrumentModel.HT20D:
                    return new Instrument20();
                case InstrumentModel.HT224D:
                    return new Instrument224();
                case InstrumentModel.HT224E:
                    return new Instrument224E();
                // Any model without its own case gets the base Instrument rather than an error.
                default:
                    return new Instrument();
            }
         }

        public static Instrument CreateInstrument()
        {
            // Enum.Parse is case-sensitive here and throws if the stored name matches no
            // InstrumentModel member.
            var instrumentModel = (InstrumentModel)System.Enum.Parse(typeof(InstrumentModel), GlobalVariables.CurrentInstrumentInfo.InstrumentModel);
            return CreateInstrument(instrumentModel);
        }
    }
}
