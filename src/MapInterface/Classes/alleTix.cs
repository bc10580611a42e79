using System;

namespace MapInterface.Classes
{
    public class alleTix
	{
		// 000 ALLETIX_GEN1
		// 050 EFLEXPLUS_GEN1
		// 100 EFLEXPRO_GEN1
		// 150 EFLEXMOTO_PLUS_GEN1
		// 200 EFLEXMOTO_PRO_GEN1
		public const byte ALLETIX_GEN1 = 0;
		public const byte EFLEXPLUS_GEN1 = 50;
		public const byte EFLEXPRO_GEN1 = 100;
		public const byte EFLEXMOTO_PLUS_GEN1 = 150;
		public const byte EFLEXMOTO_PRO_GEN1 = 200;

		public const byte COMMAND_OVERHEAD = 3;

		// Command types
		public const byte SET = 33;
		public const byte GET = 63;

		// Data codes

		//Common functions
		public const byte CODE_ENGINE_TEMPERATURE = 1; //read temperature
		public const byte CODE_DEVICE_VERSION = 3; //read device/firmware version
		public const byte CODE_RPM_MODE = 4; //read/write RPM resolution data

		//Functions for read only
		public const byte CODE_FAULT_CODES = 60; //read sensor faults
		public const byte CODE_FAULT_AGES = 61; //read sensor fault ages in minutes
		public const byte CODE_DEVICE_FIRMWARE = 70; //read firmware version, e.g. "1.0.0"

		//Misc
		public const byte CODE_INJECTOR_DEAD_TIME = 80; //read/write dead time
		public const byte CODE_INJECTOR_DEAD_TIME_ADJUST = 81; //read adjusted dead time used for calculation
		public const byte CODE_INJECTOR_MIN_PULSE = 82; //read minimum pulse

		public const byte CODE_PRO_PARAMETERS = 101; //read/write Pro LED configuration parameters: gain, level 1-3

		public const byte CODE_STARTUP_PARAMETERS = 102; //read/write startup configuration parameters: pulse hold duration and decay time

		public const byte CODE_STORE_EEPROM_TUNE = 120; //write current map to EEPROM

		public const byte CODE_LOAD_EEPROM_TUNE = 121; //load map from EEPROM

		public const byte CODE_EEPROM_SAVE_READY = 122; //read if EEPROM save is ready

		public const byte CODE_AUTOTUNE_STATE = 130; //read/write autotune state
		public const byte CODE_AUTOTUNE_PARAMETERS = 131; //read/write autotune parameters: voltage, factor
		public const byte CODE_AUTOTUNE_READ_BUFFER = 132; //read buffer for access to sensor history buffers

		public const byte CODE_FUEL_MAP_SET_CELL = 149; //write fuel map cell: index, value
		public const byte CODE_FUEL_MAP = 150; //read/write fuel map data: scale and values
		public const byte CODE_FUEL_MAP_SCALE_RPM = 151; //read/write fuel map RPM resolution factors
		public const byte CODE_FUEL_MAP_SCALE_LOAD = 152; //read/write fuel map load factors
		public const byte CODE_COMP_MAP_1 = 153; //read/write compensation map 1 data: scale and values
		public const byte CODE_COMP_MAP_1_SCALE = 154; //read/write compensation map 1 ethanol factors
		public const byte CODE_COMP_MAP_2 = 155; //read/write compensation map 2 data: scale and values
		public const byte CODE_COMP_MAP_2_SCALE = 156; //read/write compensation map 2 factors
		public const byte CODE_FUEL_MAP_AIN = 157; //read/write fuel map analog input num
		public const byte CODE_COMP_MAP_1_AIN = 158; //read/write compensation map analog input num

		public const byte CODE_STARTUP_MAP = 160; //read/write startup map
		public const byte CODE_STARTUP_HOLD_TIMES = 161; //read/write startup pulse hold durations
		public const byte CODE_STARTUP_DECAY_TIMES = 162; //read/write startup decay times
		public const byte CODE_CRANK_MAP = 163; //read/write crankenrichment map
		public const byte CODE_CRANK_HOLD_MAP = 164; //read/write crankhold map
		public const byte CODE_CRANK_PULSES = 165; //read/write crankenrichment pulses
		public const byte CODE_CRANK_HOLD_PULSES = 166; //read/write crankhold pulses

		public const byte CODE_INJECTOR_GAIN_MAP = 170; //read/write injector gain map
		public const byte CODE_INJECTOR_GAIN_SCALE = 171; //read/write injector gain scale

		public const byte CODE_FUEL_MAP_2 = 180; //read/write second fuel map data: scale and values

		public const byte CODE_RESET_FACTORY = 230; //write factory reset command

		public const byte CODE_TUNE_LOCKED = 238; //read: maps are locked, write: unlock/lock

		public const byte CODE_PASSWORD = 240; //read/write password for access to maps
		public const byte CODE_PASSWORD_OK = 241; //read whether password was accepted

		public const byte CODE_PASSWORD_FAIL = 242; //Wrong password
		public const byte CODE_PASSWORD_LOCKED = 243; //Device will not accept further "use password" commands until power cycle

		public const byte CODE_PASSWORD_CHANGE = 245; //write new password value
		public const byte CODE_PASSWORD_CHANGE_OK = 246; //read whether password change is accepted

		public const byte CODE_PASSWORD_CHANGE_FAIL = 247; //A password is currently used

		public const byte CODE_USE_PASSWORD = 250; //write new setting to use password or not
		public const byte CODE_USE_PASSWORD_OK = 251; //Read user_password state
		public const byte CODE_USE_PASSWORD_FAIL = 252; //A password is currently used

		public const byte CODE_DEBUG_MESSAGE = 255; //read debug message

		//fault codes
		public const byte FAULT_ESENS_DISCONNECTED = 0;
		public const byte FAULT_LOW_ETHANOL_CONTENT = 1;
		public const byte FAULT_FUEL_CONTAMINATION = 2;
		public const byte FAULT_NTC_ADC_LOW = 3;
		public const byte FAULT_NTC_ADC_HIGH = 4;
		public const byte FAULT_DC_HIGH = 5;

		public static string GetFaultDescription(byte code, int age)
		{
			string FaultDesc = "";
			string AgeSuffix = "";
			if (age != -1)
			{
				AgeSuffix = String.Format(" ({0})", age.ToString());
			}
			switch (code)
			{
				case FAULT_ESENS_DISCONNECTED:
					FaultDesc = "Ethanol sensor disconnected";
					break;
				case FAULT_LOW_ETHANOL_CONTENT:
					FaultDesc = "Low ethanol content";
					break;
				case FAULT_FUEL_CONTAMINATION:
					FaultDesc = "Fuel contaminated";
					break;
				case FAULT_NTC_ADC_LOW:
					FaultDesc = "Temperature sensor signal low";
					break;
				case FAULT_NTC_ADC_HIGH:
					FaultDesc = "Temperature sensor signal high";
					break;
				case FAULT_DC_HIGH:
					FaultDesc = "Injection duty cycle high";
					break;
				default:
					FaultDesc = String.Format("Unknown fault {0}", code.ToString());
					break;
			}
			return FaultDesc + AgeSuffix;
		}
	}
}
