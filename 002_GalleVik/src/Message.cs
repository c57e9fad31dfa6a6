/*
 * Packs a player's own state, ball sighting and team role assignments, or up to four opponent
 * positions, into a fixed 118-bit layout carried as 20 printable characters, and unpacks such
 * strings back into fields. A sender calls SetParameters and then FormatMessage, or calls
 * FormatOpponentsStateMessage directly. A receiver tests the two-letter prefix with IsKKMessage,
 * builds a Message with the matching MessageType and calls ParseMessage, which fills the fields or
 * appends to opps. Both sides shift coordinates by twice the WorldModel field limits and keep one
 * tenth digit, so sender and receiver must use the same limits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using TinMan;

namespace GalleVik
{
    /// <summary>
    /// An instance is filled either by SetParameters for sending or by ParseMessage for receiving,
    /// and the type passed to the constructor decides which layout ParseMessage expects.
    /// </summary>
    class Message
    {
        const int BASE_2 = 2;
        /// <summary>
        /// Bits in both layouts: 19 characters of 6 bits plus a final character of 4 bits, so every
        /// encoded message is 20 characters long.
        /// </summary>
        const int MESSAGE_LENGTH = 118;
        /// <summary>
        /// Sent as two 7-bit character codes in bits 0-13, and IsKKMessage matches on these 14 bits
        /// to tell teammate messages from opponent ones.
        /// </summary>
        const string tmMessagePrefix = "KP";

        const string oppMessagePrefix = "KT";

        public MessageType type;
        public double messageTime;
        public string messagePrefix;
        public int playerNo;
        public double playerX;
        public double playerY;
        public double playerOrient;
        public int playerState;
        public PlayerAction playerAction;        
        public bool ballBroadcasted;
        public double ballX;
        public double ballY;

        /// <summary>
        /// Sent in the 4 bits where player 1's role would go.
        /// </summary>
        public int mainAttacker;
        /// <summary>
        /// Indexed by player number. Index 0 is never read or written here, and FormatMessage reads
        /// indexes 2-11, so an array passed in needs at least 12 entries.
        /// </summary>
        public PlayerRole[] roles;

        //Opponent information
        public List<PlayerSeen> opps;

        public Message(MessageType typ)
        {
            // Sized noofPlayers + 1 so that a player number can be used directly as the index.
            roles = new PlayerRole[WorldModel.noofPlayers + 1];
            opps = new List<PlayerSeen>();

            type = typ;
        }
        /// <summary>
        /// Chooses the decoder from the type given to the constructor; any other type throws
        /// NotImplementedException.
        /// </summary>
        public void ParseMessage(string formattedMessage)
        {
            if (type == MessageType.teammateInfo)
            {
                ParseMessageAboutTeammates(formattedMessage);
            }
            else if (type == MessageType.opponentInfo)
            {
                ParseMessageAboutOpponents(formattedMessage);
            }
            else
            {
                throw new NotImplementedException("Message type not implemented.");
            }
        }

        /// <summary>
        /// Rebuilds the 118-bit string and slices it at the fixed offsets that FormatMessage
        /// writes. The input must be the full 20 characters, because a shorter string makes
        /// Substring throw.
        /// </summary>
        public void ParseMessageAboutTeammates(string formattedMessage)
        {
            string sequenceOfBits = string.Empty;

            // Every character except the last carries 6 bits as its code minus 48, so '0' gives
            // 000000 and 'o' gives 111111.
            for (int i = 0; i < formattedMessage.Length-1; i++)
            {
                char currChar = formattedMessage[i];
                sequenceOfBits = sequenceOfBits + Convert.ToString(currChar - 48, BASE_2).PadLeft(6, '0');
            }

            // The last character carries only bits 114-117, so it is padded to 4 bits, keeping the
            // total at 118.
            sequenceOfBits = sequenceOfBits + Convert.ToString(formattedMessage[formattedMessage.Length-1] - 48, BASE_2).PadLeft(4, '0');

            // The prefix is two 7-bit character codes that Parse turns back into letters.
            messagePrefix = Parse(sequenceOfBits.Substring(0, 7)).ToString();
            messagePrefix = messagePrefix + Parse(sequenceOfBits.Substring(7, 7)).ToString();

            // Parse returns a char whose code is the field value, so Convert.ToInt32 gives the
            // number; for example, bits 0101 become 5.
            playerNo = Convert.ToInt32(Parse(sequenceOfBits.Substring(14, 4)));

            int tempIntegerPart = Convert.ToInt32(Parse(sequenceOfBits.Substring(18, 6)));
            int tempDecimalPart;
            tempDecimalPart = Convert.ToInt32(Parse(sequenceOfBits.Substring(24, 4)));
            // Coordinates are sent shifted by 2*fieldXmax so the sign disappears. The whole part
            // takes 6 bits and one tenth digit takes 4 bits. For example, with fieldXmax 15, x =
            // -3.4 is sent as 26 and 6 and rebuilt as 26.6 - 30 = -3.4. The string joined with "."
            // is read with the invariant culture.
            playerX = Convert.ToDouble((tempIntegerPart.ToString() + "." + tempDecimalPart.ToString()), CultureInfo.InvariantCulture) - WorldModel.fieldXmax * 2;

            tempIntegerPart = Convert.ToInt32(Parse(sequenceOfBits.Substring(28, 6)));
            tempDecimalPart = Convert.ToInt32(Parse(sequenceOfBits.Substring(34, 4)));
            playerY = Convert.ToDouble((tempIntegerPart.ToString() + "." + tempDecimalPart.ToString()), CultureInfo.InvariantCulture) - WorldModel.fieldYmax * 2;

            // Orientation has no offset: 3 bits hold the whole part (0-7) and 4 bits hold one
            // tenth digit.
            tempIntegerPart = Convert.ToInt32(Parse(sequenceOfBits.Substring(38, 3)));
            tempDecimalPart = Convert.ToInt32(Parse(sequenceOfBits.Substring(41, 4)));
            playerOrient = Convert.ToDouble((tempIntegerPart.ToString() + "." + tempDecimalPart.ToString()), CultureInfo.InvariantCulture);

            playerState = Convert.ToInt32(Parse(sequenceOfBits.Substring(45, 4)));
            playerAction = (PlayerAction)Convert.ToInt32(Parse(sequenceOfBits.Substring(49, 4)));
            // Bit 53 is the ball flag.
            if (sequenceOfBits.Substring(53, 1) == "1")
            {
                ballBroadcasted = true;
            }
            else
            {
                ballBroadcasted = false;
            }
            // The ball fields are always present. When the flag is 0 the sender writes zeros,
            // which decode to -2*fieldXmax and -2*fieldYmax, so check ballBroadcasted before using
            // ballX and ballY.
            tempIntegerPart = Convert.ToInt32(Parse(sequenceOfBits.Substring(54, 6)));
            tempDecimalPart = Convert.ToInt32(Parse(sequenceOfBits.Substring(60, 4)));
            ballX = Convert.ToDouble((tempIntegerPart.ToString() + "." + tempDecimalPart.ToString()), CultureInfo.InvariantCulture) - WorldModel.fieldXmax * 2;

            tempIntegerPart = Convert.ToInt32(Parse(sequenceOfBits.Substring(64, 6)));
            tempDecimalPart = Convert.ToInt32(Parse(sequenceOfBits.Substring(70, 4)));
            ballY = Convert.ToDouble((tempIntegerPart.ToString() + "." + tempDecimalPart.ToString()), CultureInfo.InvariantCulture) - WorldModel.fieldYmax * 2;

            mainAttacker = Convert.ToInt32(Parse(sequenceOfBits.Substring(74, 4)));
            // Player 1's role is not sent directly. The 4 bits hold mainAttacker, and only the
            // value 1 maps to Attacker, while every other value maps to Goalie.
            if (mainAttacker == 1)
            {
                roles[1] = PlayerRole.Attacker;
            }
            else
            {
                roles[1] = PlayerRole.Goalie;
            }

            // Players 2-11 each take 4 bits, from bit 78 to bit 117, and each value is cast
            // straight to PlayerRole.
            roles[2] = (PlayerRole)Convert.ToInt32(Parse(sequenceOfBits.Substring(78, 4)));
            roles[3] = (PlayerRole)Convert.ToInt32(Parse(sequenceOfBits.Substring(82, 4)));
            roles[4] = (PlayerRole)Convert.ToInt32(Parse(sequenceOfBits.Substring(86, 4)));
            roles[5] = (PlayerRole)Convert.ToInt32(Parse(sequenceOfBits.Substring(90, 4)));
            roles[6] = (PlayerRole)Convert.ToInt32(Parse(sequenceOfBits.Substring(94, 4)));
            roles[7] = (PlayerRole)Convert.ToInt32(Parse(sequenceOfBits.Substring(98, 4)));
            roles[8] = (PlayerRole)Convert.ToInt32(Parse(sequenceOfBits.Substring(102, 4)));
            roles[9] = (PlayerRole)Convert.ToInt32(Parse(sequenceOfBits.Substring(106, 4)));
            roles[10] = (PlayerRole)Convert.ToInt32(Parse(sequenceOfBits.Substring(110, 4)));
            roles[11] = (PlayerRole)Convert.ToInt32(Parse(sequenceOfBits.Substring(114, 4)));

        }

        /// <summary>
        /// Reads up to four 24-bit opponent slots after the 18-bit header and appends each valid
        /// one to opps. opps is not cleared here, so repeated calls on the same instance accumulate
        /// entries.
        /// </summary>
        public void ParseMessageAboutOpponents(string formattedMessage)
        {
            string sequenceOfBits = string.Empty;

            for (int i = 0; i < formattedMessage.Length-1; i++)
            {
                char currChar = formattedMessage[i];
                sequenceOfBits = sequenceOfBits + Convert.ToString(currChar - 48, BASE_2).PadLeft(6, '0');
            }

            sequenceOfBits = sequenceOfBits + Convert.ToString(formattedMessage[formattedMessage.Length - 1] - 48, BASE_2).PadLeft(4, '0');

            messagePrefix = Parse(sequenceOfBits.Substring(0, 7)).ToString();
            messagePrefix = messagePrefix + Parse(sequenceOfBits.Substring(7, 7)).ToString();

            playerNo = Convert.ToInt32(Parse(sequenceOfBits.Substring(14, 4)));

            for (int i = 0; i < 4; i++)
            {
                // Slot i starts at bit 18 + 24*i and holds 4 bits of opponent number, then 6+4
                // bits of x and 6+4 bits of y. Slot 3 ends at bit 113, which leaves bits 114-117
                // as padding.
                int currBitLocation = i * 24;
                int tempIntegerPart, tempDecimalPart;

                int opponentNo = Convert.ToInt32(Parse(sequenceOfBits.Substring(currBitLocation + 18, 4)));
                // Numbers outside 1-11 mark empty slots. The sender writes 24 zero bits for
                // opponents it does not report, and these read as number 0, so they are skipped
                // here.
                if (opponentNo < 1 || opponentNo > 11)
                {
                    //Opponent not valid, go to next one.
                    continue;
                }
                tempIntegerPart = Convert.ToInt32(Parse(sequenceOfBits.Substring(currBitLocation + 22, 6)));
                tempDecimalPart = Convert.ToInt32(Parse(sequenceOfBits.Substring(currBitLocation + 28, 4)));
                double tempOppX = Convert.ToDouble((tempIntegerPart.ToString() + "." + tempDecimalPart.ToString()), CultureInfo.InvariantCulture) - WorldModel.fieldXmax * 2;

                tempIntegerPart = Convert.ToInt32(Parse(sequenceOfBits.Substring(currBitLocation + 32, 6)));
                tempDecimalPart = Convert.ToInt32(Parse(sequenceOfBits.Substring(currBitLocation + 38, 4)));
                double tempOppY = Convert.ToDouble((tempIntegerPart.ToString() + "." + tempDecimalPart.ToString()), CultureInfo.InvariantCulture) - WorldModel.fieldYmax * 2;
                //Fill up opponent information.
                PlayerSeen p = new PlayerSeen();

                p.playerNo=opponentNo;
                // Only x and y are transmitted, so z is set to 0. Other PlayerSeen fields, such as
                // lastSeen, are not set here.
                p.pos=new Vector3(tempOppX,tempOppY, 0);

                opps.Add(p);
            }
        }
        /// <summary>
        /// Reads a binary string of up to 8 bits as a byte and returns the char with that code. It
        /// serves both the prefix letters and, through Convert.ToInt32, the numeric fields.
        /// </summary>
        public char Parse(string str)
        {
            return Convert.ToChar(Convert.ToByte(str, BASE_2));
        }

        /// <summary>
        /// Copies the values to send. The roles array is stored by reference, so later changes the
        /// caller makes to it appear in the next FormatMessage.
        /// </summary>
        public void SetParameters(string prefix, int p_No, double p_X, double p_Y, double p_Orient, int p_state, PlayerAction p_action, bool b_broadcastBall, double b_X, double b_Y, int myMainAttacker, PlayerRole[] playerRoles)
        {
            this.messagePrefix = prefix;
            this.playerNo = p_No;
            this.playerX = p_X;
            this.playerY = p_Y;
            this.playerOrient = p_Orient;
            this.playerState = p_state;
            this.playerAction = p_action;
            this.ballBroadcasted = b_broadcastBall;
            this.ballX = b_X;
            this.ballY = b_Y;
            this.mainAttacker = myMainAttacker;
            this.roles = playerRoles;
        }
        /// <summary>
        /// Builds the teammate layout bit by bit and then packs it into 20 characters. PadLeft only
        /// widens, so each value must fit its field: playerNo, state, action, mainAttacker and
        /// roles 0-15, shifted coordinates 0-63 and the orientation whole part 0-7. A larger value
        /// lengthens the string and shifts every later field.
        /// </summary>
        public string FormatMessage()
        {
            string sequenceOfBits = string.Empty;
            //BITS:0-7
            sequenceOfBits = Convert.ToString((int)tmMessagePrefix[0], BASE_2).PadLeft(7,'0');
            //BITS:7-14
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)tmMessagePrefix[1], BASE_2).PadLeft(7, '0');

            //BITS:14-18
            sequenceOfBits = sequenceOfBits + Convert.ToString(this.playerNo, BASE_2).PadLeft(4, '0');

            // Shifting by twice the field limit makes the coordinates non-negative before the
            // (int) truncation. For example, with fieldXmax 15, x = -3.45 becomes 26.55 and is
            // sent as 26 with tenth digit 5, which decodes to -3.5.
            double tempX = this.playerX + WorldModel.fieldXmax * 2;
            double tempY = this.playerY + WorldModel.fieldYmax * 2;

            //BITS:18-24
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)(tempX), BASE_2).PadLeft(6, '0');
            //BITS:24-28
            sequenceOfBits = sequenceOfBits + Convert.ToString(DecimalPart(tempX), BASE_2).PadLeft(4, '0');

            //BITS:28-34
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)(tempY), BASE_2).PadLeft(6, '0');
            //BITS:34-38
            sequenceOfBits = sequenceOfBits + Convert.ToString(DecimalPart(tempY), BASE_2).PadLeft(4, '0');

            //BITS:38-41
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)playerOrient, BASE_2).PadLeft(3, '0');
            //BITS:41-45
            sequenceOfBits = sequenceOfBits + Convert.ToString(DecimalPart(playerOrient), BASE_2).PadLeft(4, '0');

            //BITS:45-49
            sequenceOfBits = sequenceOfBits + Convert.ToString(playerState, BASE_2).PadLeft(4, '0');
            //BITS:49-53
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)playerAction, BASE_2).PadLeft(4, '0');

            //BITS:53-74
            double tempBallX = 0, tempBallY = 0;
            // The flag bit is written in both cases and the ball fields always follow, as zeros
            // when no ball is broadcast, so later offsets never move.
            if (ballBroadcasted)
            {
                sequenceOfBits = sequenceOfBits + '1';
                tempBallX = this.ballX + WorldModel.fieldXmax * 2;
                tempBallY = this.ballY + WorldModel.fieldYmax * 2;
            }
            else
            {
                sequenceOfBits = sequenceOfBits + '0';
                tempBallX = 0;
                tempBallY = 0;
            }
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)(tempBallX), BASE_2).PadLeft(6, '0');
            sequenceOfBits = sequenceOfBits + Convert.ToString(DecimalPart(tempBallX), BASE_2).PadLeft(4, '0');

            sequenceOfBits = sequenceOfBits + Convert.ToString((int)(tempBallY), BASE_2).PadLeft(6, '0');
            sequenceOfBits = sequenceOfBits + Convert.ToString(DecimalPart(tempBallY), BASE_2).PadLeft(4, '0');

            //BITS:74-118
            sequenceOfBits = sequenceOfBits + Convert.ToString(this.mainAttacker, BASE_2).PadLeft(4, '0');
            // mainAttacker was written just above in place of roles[1], so the role list starts at
            // player 2.
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)roles[2], BASE_2).PadLeft(4, '0');
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)roles[3], BASE_2).PadLeft(4, '0');
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)roles[4], BASE_2).PadLeft(4, '0');
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)roles[5], BASE_2).PadLeft(4, '0');
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)roles[6], BASE_2).PadLeft(4, '0');
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)roles[7], BASE_2).PadLeft(4, '0');
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)roles[8], BASE_2).PadLeft(4, '0');
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)roles[9], BASE_2).PadLeft(4, '0');
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)roles[10], BASE_2).PadLeft(4, '0');
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)roles[11], BASE_2).PadLeft(4, '0');

            //Convert the stream of bits into a string that contains bytes.
            string bitString = string.Empty;
            string bitStreamUnit = string.Empty;
            // Bits 0-113 become 19 characters of 6 bits each, offset by 48 so that every character
            // falls in '0'..'o'. Bits 114-117 then form the 20th character.
            for (int i = 0; i < 19; i++)
            {
                bitStreamUnit = sequenceOfBits.Substring(i * 6, 6);
                bitString = bitString + Convert.ToChar(Convert.ToByte(bitStreamUnit, BASE_2) + 48);
            }
            bitStreamUnit = sequenceOfBits.Substring(114, 4);
            bitString = bitString + Convert.ToChar(Convert.ToByte(bitStreamUnit, BASE_2) + 48);

            if (sequenceOfBits.Length < MESSAGE_LENGTH)
            {
                throw new Exception("Improper message format.");
            }
            else
            {
                return bitString;
            }
        }

        /// <summary>
        /// Builds the opponent layout for list indexes oppFrom through oppTo. The index itself is
        /// sent as the opponent number, so the list must be indexed by player number. Each index
        /// adds 24 bits after the 18-bit header, so four fit: a range of 1 to 4 gives 18 + 96 = 114
        /// bits, which are padded to 118.
        /// </summary>
        public string FormatOpponentsStateMessage(int playerNo, List<PlayerSeen> opponents, Vector3 ballPos, int oppFrom, int oppTo)
        {
            string sequenceOfBits = string.Empty;
            sequenceOfBits = Convert.ToString((int)oppMessagePrefix[0], BASE_2).PadLeft(7, '0');
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)oppMessagePrefix[1], BASE_2).PadLeft(7, '0');

            sequenceOfBits = sequenceOfBits + Convert.ToString(playerNo, BASE_2).PadLeft(4, '0');

            //Opponent Information.
            for (int i = oppFrom; i <= oppTo; i++)
            {
                // An opponent with lastSeen > 0 is encoded. Any other opponent gets 24 zero bits,
                // which the parser skips as opponent number 0.
                if (opponents[i].lastSeen > 0)
                {
                    double tempX = opponents[i].pos.X + WorldModel.fieldXmax * 2;
                    double tempY = opponents[i].pos.Y + WorldModel.fieldYmax * 2;
                    sequenceOfBits = sequenceOfBits + Convert.ToString(i, BASE_2).PadLeft(4, '0');

                    sequenceOfBits = sequenceOfBits + Convert.ToString((int)(tempX), BASE_2).PadLeft(6, '0');
                    sequenceOfBits = sequenceOfBits + Convert.ToString(Convert.ToInt32(DecimalPart(tempX)), BASE_2).PadLeft(4, '0');

                    sequenceOfBits = sequenceOfBits + Convert.ToString((int)(tempY), BASE_2).PadLeft(6, '0');
                    sequenceOfBits = sequenceOfBits + Convert.ToString(Convert.ToInt32(DecimalPart(tempY)), BASE_2).PadLeft(4, '0');
                }
                else
                {
                    string myString = "0";
                    myString = myString.PadLeft(24,'0');

                    sequenceOfBits = sequenceOfBits + myString;
                }
            }

            // Pads with zeros to 118 bits so that the packing below can always read 20 characters
            // when fewer than four slots were written.
            sequenceOfBits = sequenceOfBits.PadRight(MESSAGE_LENGTH, '0');

            //Convert the stream of bits into a string that contains bytes.
            string bitString = string.Empty;
            string bitStreamUnit = string.Empty;
            for (int i = 0; i < 19; i++)
            {
                bitStreamUnit = sequenceOfBits.Substring(i * 6, 6);
                bitString = bitString + Convert.ToChar(Convert.ToByte(bitStreamUnit, BASE_2) + 48);
            }
            bitStreamUnit = sequenceOfBits.Substring(114, 4);
            bitString = bitString + Convert.ToChar(Convert.ToByte(bitStreamUnit, BASE_2) + 48);

            return bitString;
        }
        /// <summary>
        /// Checks only the first three characters. It decodes them into 18 bits and compares the
        /// leading 14 with the 7-bit codes of the expected prefix; a string shorter than 3
        /// characters returns false.
        /// </summary>
        public static bool IsKKMessage(string msg, MessageType msgType)
        {
            if (msg.Length < 3)
            {
                return false;
            }
            string prefix = string.Empty;
            string sequenceOfBits = string.Empty;

            if (msgType == MessageType.teammateInfo)
            {
                prefix = tmMessagePrefix;
            }
            else if (msgType == MessageType.opponentInfo)
            {
                prefix = oppMessagePrefix;
            }


            sequenceOfBits = string.Empty;
            sequenceOfBits = Convert.ToString((int)prefix[0], BASE_2).PadLeft(7, '0');
            sequenceOfBits = sequenceOfBits + Convert.ToString((int)prefix[1], BASE_2).PadLeft(7, '0');
                        
            string messageBits = string.Empty;
            messageBits = messageBits + Convert.ToString(msg[0] - 48, BASE_2).PadLeft(6, '0');
            messageBits = messageBits + Convert.ToString(msg[1] - 48, BASE_2).PadLeft(6, '0');
            messageBits = messageBits + Convert.ToString(msg[2] - 48, BASE_2).PadLeft(6, '0');

            if (messageBits.StartsWith(sequenceOfBits))
            {
                return true;
            }


            return false;

        }

        /// <summary>
        /// Returns the first digit after the decimal point, truncated rather than rounded; for
        /// example, 26.67 gives 6 and 12.0 gives 0.
        /// </summary>
        private int DecimalPart(double num)
        {
            int decimalDigit = (int)((num - (int)num) * 10);
            return decimalDigit;
        }
    }
}
