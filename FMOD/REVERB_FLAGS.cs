/*******************************************************************************
REVERB_FLAGS.h
Flags to alter the behavior of reverb properties. 
*******************************************************************************/

namespace FMOD {
    /// <summary>
    /// Flags to alter the behavior of reverb properties.
    /// </summary>
    public class REVERB_FLAGS {
        /// <summary>FMOD_REVERB_FLAGS_DECAYTIMESCALE: If this flag is set, the DecayTime scales the existing DecayTimes of all
        /// following reverb instances by the same percentage.</summary>
        public const uint	DECAYTIMESCALE			= 0x00000001;

        /// <summary> FMOD_REVERB_FLAGS_REFLECTIONSSCALE: If this flag is set, then ReflectionsLevel scales the existing Reflectionslevel of all
        /// following reverb instances by the same percentage.</summary>
        public const uint	REFLECTIONSSCALE		= 0x00000002;

        /// <summary>FMOD_REVERB_FLAGS_REFLECTIONSDELAYSCALE: If this flag is set, then ReflectionsDelay scales the existing ReflectionsDelay
        /// of all following reverb instances by the same percentage.</summary>
        public const uint	REFLECTIONSDELAYSCALE	= 0x00000004;

        /// <summary>FMOD_REVERB_FLAGS_REVERBSCALE: If this flag is set, then ReverbLevel scales the existing ReverbLevel of all following reverb
        /// instances by the same percentage.</summary>
        public const uint	REVERBSCALE				= 0x00000008;

        /// <summary>FMOD_REVERB_FLAGS_REVERBDELAYSCALE: If this flag is set, then ReverbDelay scales the existing ReverbDelay of all following reverb
        /// instances by the same percentage.</summary>
        public const uint	REVERBDELAYSCALE		= 0x00000010;

        /// <summary>FMOD_REVERB_FLAGS_DECAYHFLIMIT: If this flag is set, then DecayHFLimit auto normalizes the sum of the LowDecayTime
        /// and DecayTimeHFRatio to never exceed the maximum.</summary>
        public const uint	DECAYHFLIMIT			= 0x00000020;

        /// <summary> FMOD_REVERB_FLAGS_ECHOTIMESCALE: If this flag is set, then EchoTime scales the existing EchoTimes of all following reverb
        /// instances by the same percentage.</summary>
        public const uint	ECHOTIMESCALE			= 0x00000040;

        /// <summary>FMOD_REVERB_FLAGS_MODULATIONTIMESCALE: If this flag is set, then ModulationTime scales the existing ModulationTime of all
        /// following reverb instances by the same percentage.</summary>
        public const uint	MODULATIONTIMESCALE		= 0x00000080;

        /// <summary>FMOD_REVERB_FLAGS_DEFAULT: Present in every preset definition.</summary>
        public const uint	DEFAULT					= (DECAYTIMESCALE | REFLECTIONSSCALE | REFLECTIONSDELAYSCALE | REVERBSCALE | REVERBDELAYSCALE | DECAYHFLIMIT);
    }
}
