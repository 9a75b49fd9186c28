/*
 * Builds a text token "UserId-GroupId" from a user id and a group id, and reads such a token back
 * into the two properties. FromToken creates a new instance and fills it through Parse.
 */
namespace App
{
    // Связь пользователя и группы
    internal sealed class UserGroupKey
    {
        private long userId;
        private long groupId;

        public long UserId
        {
            get { return userId; }
            set { userId = value; }
        }


        public long GroupId
        {
            get { return groupId; }
            set { groupId = value; }
        }

        /// <summary>
        /// For UserId 12 and GroupId 7 this returns "12-7".
        /// </summary>
        public string ToToken()
        {
            
            long id = UserId;
            var idStr = id.ToString();

            var encoding = "-";
            id = GroupId;
            return idStr+encoding+id.ToString();
        }
        /// <summary>
        /// Splits on every '-' and reads only the first two pieces. A key with no '-' fails on the
        /// index, and non-numeric text fails in long.Parse.
        /// </summary>
        public void Parse(string key)
        {
            var splitKey = key.Split(new char[] { '-' });
            
            UserId = long.Parse(splitKey[0]);
            GroupId = long.Parse(splitKey[1]);
        }

        public static UserGroupKey FromToken(string key)
        {
            var result = new UserGroupKey();
            result.Parse(key);
            return result;
        }
    }
}
