using System;
using System.Collections.Generic;
using System.Linq;

namespace App
{
    /// <summary>
    /// Вспомогательные методы для получения значений и названий перечислений.
    /// </summary>
    static class ServiceLocator
    {
        /// <summary>
        /// Получить значение перечисления по его названию без учета регистра
        /// </summary>
        public static TEntity Resolve<TEntity>(String value)
        {
            return (TEntity)Enum.Parse(typeof(TEntity), value, true);
        }
        /// <summary>
        /// Получить все значения перечисления
        /// </summary>
        public static IEnumerable<TEntity> ResolveAll<TEntity>()
        {
            return Enum.GetValues(typeof(TEntity)).Cast<TEntity>();
        }
        /// <summary>
        /// Получить все названия значений перечисления
        /// </summary>
        public static IEnumerable<String> ListNames<TEntity>()
        {
            return Enum.GetNames(typeof(TEntity)).Cast<String>();
        }
        /// <summary>
        /// Получить название значения перечисления по его числовому значению
        /// </summary>
        public static String GetNameByValue<TEntity>(Int32 id)
        {
            return Enum.GetName(typeof(TEntity), (Object)id);
        }
        /// <summary>
        /// Получить числовое значение перечисления по его названию
        /// </summary>
        public static Int32 ParseEnumValue<TEntity>(String value)
        {
            return ParseEnumValue<TEntity, Int32>(value);
        }
        /// <summary>
        /// Получить числовое значение перечисления по его названию
        /// </summary>
        public static TId ParseEnumValue<TEntity, TId>(String value)
        {
            return (TId)Enum.Parse(typeof(TEntity), value);
        }
    }
}
